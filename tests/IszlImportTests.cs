using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using ISZL.Entities;
using ISZL.Processes;
using PriteTra.Common;
using VCLib.Common;
using Xunit;

static class IszlImportSetup
{
    // A zip of the given entries (name -> text); a name ending in "/" is a folder entry.
    public static byte[] Zip(params string[] namesAndTexts)
    {
        using (var ms = new MemoryStream())
        {
            using (var zip = new ZipOutputStream(ms))
            {
                for (int i = 0; i < namesAndTexts.Length; i += 2)
                {
                    // A folder entry such as "DIR/" is passed with empty text, so no bytes are
                    // written for it.
                    zip.PutNextEntry(new ZipEntry(namesAndTexts[i]));
                    var bytes = Encoding.UTF8.GetBytes(namesAndTexts[i + 1]);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
            // Read only after the zip stream's dispose has written the archive's end; ToArray
            // still works on a closed MemoryStream.
            return ms.ToArray();
        }
    }

    public static PROCESS_IMPORT_OBJECT ImportObject(int loadMode, string fileName, byte[] content)
    {
        var pio = (PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT");
        pio.LoadMode.Value = loadMode;
        pio.Filename.Value = fileName;
        pio.Content.Value = content;
        return pio;
    }
}

[Collection("Zendezo")]
public class IszlImportUnZipTests
{
    [Fact]
    public void UnZipReturnsTheFileEntriesOfAZip()
    {
        IszlServerSetup.Start();
        // The folder entry is dropped from the result; the nested file keeps its path.
        var entries = SupportProcess.UnzipRun(IszlImportSetup.Zip("DIR/", "", "DIR/A.XML", "<a/>", "B.TXT", "b"));

        Assert.Equal(new[] { "B.TXT", "DIR/A.XML" }, entries.Keys.OrderBy(k => k));
        Assert.Equal("<a/>", Encoding.UTF8.GetString(entries["DIR/A.XML"]));
    }

    [Fact]
    public void UnZipRefusesANonZip()
    {
        IszlServerSetup.Start();
        // Assert.Throws<Exception> passes only for that exact type, not for a subclass.
        var refused = Assert.Throws<Exception>(() => SupportProcess.UnzipRun(Encoding.UTF8.GetBytes("not a zip")));
        Assert.StartsWith("Файл не является корректным ZIP-архивом! Загрузка невозможна", refused.Message);
    }
}

[Collection("Zendezo")]
public class IszlImportDataTests
{
    [Fact]
    public void PackageOfUnknownNameIsAnsweredWithAnFlk()
    {
        IszlServerSetup.Start();
        // Logs are read before the run so the package's own log can be told apart by its id.
        var logsBefore = FolderLogs();
        var result = ImportDataProcess.Run(IszlImportSetup.ImportObject(1, "PKG02.zip", IszlImportSetup.Zip("X.XML", "<a/>")));

        // The answer archive keeps the package name behind "FLK_", while the file inside it is
        // upper-cased ".XML".
        Assert.Equal("FLK_PKG02.zip", result.ZipName);
        var flk = Assert.Single(result.Files);
        Assert.Equal("FLK_PKG02.XML", flk.Key);
        Assert.True(flk.Value.IsFlk);
        var text = Encoding.UTF8.GetString(flk.Value.File);
        Assert.Contains("<OSHIB>902</OSHIB>", text);
        Assert.Contains("Не известный тип файла! Вероятно ошибка в наименовании.", text);

        // The folder log of the package is marked failed (2) and holds the same error.
        var log = FolderLogs().Single(l => !logsBefore.Any(b => b.IntegrationMessageLogID.Value == l.IntegrationMessageLogID.Value));
        Assert.Equal(2, log.MessageState.Value);
        var error = (INTEGRATION_ERROR)Assert.Single(log.IntegrationErrors.Cast<object>());
        Assert.Equal(902, error.Code.Value);
    }

    // A package whose file is not well-formed (no loader can be made for it) is answered with the FLK of its error.
    [Fact]
    public void PackageWithAMalformedFileIsAnsweredWithAnFlk()
    {
        IszlServerSetup.Start();
        // The root element is never closed, so the file is not well-formed.
        var result = ImportDataProcess.Run(IszlImportSetup.ImportObject(0, "DD460001_8.zip", IszlImportSetup.Zip("DD460001_8.XML", "<ZL_LIST>")));

        var flk = Encoding.UTF8.GetString(Assert.Single(result.Files).Value.File);
        Assert.Contains("<OSHIB>500</OSHIB>", flk);
        Assert.Contains("Некорректная структура файла DD460001_8.XML", flk);
    }

    [Fact]
    public void AccountPackageWithoutALoadSchemeFails()
    {
        IszlServerSetup.Start();
        var logsBefore = FolderLogs();
        var result = ImportDataProcess.Run(IszlImportSetup.ImportObject(11, "PKG03.zip", IszlImportSetup.Zip("X.XML", "<a/>")));

        Assert.False(result.Success);
        var log = FolderLogs().Single(l => !logsBefore.Any(b => b.IntegrationMessageLogID.Value == l.IntegrationMessageLogID.Value));
        Assert.Equal(2, log.MessageState.Value);
        var error = (INTEGRATION_ERROR)Assert.Single(log.IntegrationErrors.Cast<object>());
        // The name in the message is upper-cased.
        Assert.Equal("Не удалось найти схему загрузки для файла PKG03.ZIP", error.ErrorDescription.Value);
    }

    static List<INTEGRATION_MESSAGE_LOG> FolderLogs() =>
        new Query(INTEGRATION_FOLDER_LOG._Entity).Run().Cast<INTEGRATION_MESSAGE_LOG>().ToList();

    [Fact]
    public void ImportOfAnotherObjectIsRefused()
    {
        IszlServerSetup.Start();
        var refused = Assert.Throws<NotImplementedException>(() => new Process(ImportDataProcess.Name, "text").Run());
        Assert.Equal("ImportDataProcess не принимает объект типа System.String", refused.Message);
    }
}

[Collection("Zendezo")]
public class IszlImportFolderQueueTests
{
    static readonly Guid Queue = new Guid("10000000-0000-0000-0000-000000000001");

    // Saves an enabled folder queue (load mode 1) on folders under root and starts the server again,
    // so SchemaServerStarter.AfterStart starts the queue; the body runs with the queue working.
    static void WithStartedQueue(Action<string, FOLDER_QUEUE> body)
    {
        // A fresh root per run keeps files from other runs out of the queue's folders.
        var root = Path.Combine(Path.GetTempPath(), "iszl-queue-" + Guid.NewGuid().ToString("N"));
        IszlServerSetup.Start();
        var queue = FOLDER_QUEUE.GetInstance(true);
        queue.IntegrationQueueID.Value = Queue;
        queue.Name.Value = "test";
        queue.Input.Value = Path.Combine(root, "In");
        queue.Output.Value = Path.Combine(root, "Out");
        queue.FlkPath.Value = Path.Combine(root, "Flk");
        queue.ProcessNameCode.Value = 1;
        queue.State.Value = 1;
        queue.Save();
        // Starting the server a second time is what makes AfterStart start the queue just saved.
        var starter = IszlServerSetup.Start();
        try
        {
            body(root, queue);
        }
        finally
        {
            // The queue stops before its row and folders are removed, so nothing is watching them
            // during deletion.
            starter.Stop();
            FOLDER_QUEUE.GetInstance((object)Queue).Delete();
            Directory.Delete(root, true);
        }
    }

    static void WaitFor(Func<bool> done)
    {
        // At most about 10 s; on timeout it returns quietly and the asserts that follow fail.
        for (int i = 0; i < 100 && !done(); i++)
            Thread.Sleep(100);
    }

    [Fact]
    public void StartedQueueTakesADroppedPackageAndAnswersWithAnFlk()
    {
        WithStartedQueue((root, queue) =>
        {
            var input = Path.Combine(root, "In");
            var flk = Path.Combine(root, "Flk", "FLK_PKG01.XML");
            // Written beside the folder and moved in, so the queue never reads half a file.
            File.WriteAllBytes(Path.Combine(root, "PKG01.zip"), IszlImportSetup.Zip("X.XML", "<a/>"));
            File.Move(Path.Combine(root, "PKG01.zip"), Path.Combine(input, "PKG01.zip"));
            // Both conditions matter: the package must have left the input folder and its answer
            // must exist.
            WaitFor(() => !File.Exists(Path.Combine(input, "PKG01.zip")) && File.Exists(flk));

            Assert.Empty(Directory.GetFiles(input));
            Assert.Contains("Не известный тип файла!", File.ReadAllText(flk));
            // The package itself also ends up in the FLK folder.
            Assert.True(File.Exists(Path.Combine(root, "Flk", "PKG01.zip")));
        });
    }

    [Fact]
    public void EmptyFileStaysAndIsListedAmongTheQueuesBadFiles()
    {
        WithStartedQueue((root, queue) =>
        {
            var empty = Path.Combine(root, "In", "EMPTY.zip");
            File.WriteAllBytes(empty, new byte[0]);
            var info = new Process("IQPFolderInfo", queue);
            Dictionary<string, int> badFiles = null;
            WaitFor(() => (badFiles = (Dictionary<string, int>)info.Run()["BadFiles"]).ContainsKey("EMPTY.zip"));

            Assert.InRange(badFiles["EMPTY.zip"], 1, 15);
            // The empty file is listed as bad but stays in the input folder.
            Assert.True(File.Exists(empty));
        });
    }
}
