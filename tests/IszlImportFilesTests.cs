/*
 * Imports packages through ImportDataProcess and checks the rows loaded and the answer or FLK
 * files produced. Packages reach it three ways: straight through the Import helper, dropped into a
 * folder queue that a started server watches, or picked in a file dialog from the client's main
 * menu. Most tests first start the server for a seeded user with IszlServerSetup.Start, so the
 * import runs as that user. Every package carries the Person fields, and the test then checks that
 * the loaded rows are linked to the Smirnova key.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ISZL.Entities;
using ISZL.Processes;
using PriteTra.Common;
using Xunit;

// Imports by LoadFiles: the packages it checks by the import settings' patterns, then loads by the file's procedure.
[Collection("Zendezo")]
public class IszlImportFilesTests
{
    /// <summary>
    /// Key that loaded rows are expected to be linked to when they carry Person's surname, name,
    /// birth date and ENP.
    /// </summary>
    static readonly Guid Smirnova = new Guid("30000000-0000-0000-0000-000000000014");
    const string Person = "<FAM>Смирнова</FAM><IM>Анна</IM><DR>1980-05-06</DR><ENP>4650000000000014</ENP>";

    /// <summary>
    /// Wraps the rows in a ZL_LIST with a ZGLV header whose FILENAME is the name, then runs it
    /// under the given load mode; for example Import(1, "DI46001_1",
    /// "&lt;CODE&gt;46001&lt;/CODE&gt;", rows) runs DI46001_1.zip, which holds DI46001_1.xml.
    /// </summary>
    static QueueResult Import(int mode, string name, string header, string rows) =>
        IszlLoadSetup.Import(mode, name, "<ZL_LIST>" + IszlLoadSetup.Header(name, header) + rows + "</ZL_LIST>");

    /// <summary>
    /// Reads every stored object of the entity and casts each one to T, so a wrong T throws on the
    /// first row.
    /// </summary>
    static T[] Rows<T>(string entity) => IszlLoadSetup.Rows(entity).Cast<T>().ToArray();

    [Fact]
    public void DnFileDroppedIntoARobotFolderLoadsTheMosItems()
    {
        // A fresh folder per run, so In and Out never hold files left by an earlier run.
        var root = Path.Combine(Path.GetTempPath(), "iszl-dn-" + Guid.NewGuid().ToString("N"));
        // The queue is created and saved under this first start; the second start, after the save,
        // returns the starter that the finally block stops.
        IszlServerSetup.Start("dnfond");
        var queue = FOLDER_QUEUE.GetInstance(true);
        queue.Name.Value = "DN";
        queue.Input.Value = Path.Combine(root, "In");
        // Answers and FLK files both go to the same Out folder.
        queue.Output.Value = queue.FlkPath.Value = Path.Combine(root, "Out");
        queue.ProcessNameCode.Value = 8;
        queue.State.Value = 1;
        queue.Save();
        var starter = IszlServerSetup.Start("dnfond");
        try
        {
            var xml = "<ZL_LIST>" + IszlLoadSetup.Header("DN460001_1", "<CODE_MO>460001</CODE_MO>")
                + "<ZAP><ID_PAC>21</ID_PAC>" + Person + "<DS>I10</DS><DATE_IN>2026-02-01</DATE_IN></ZAP></ZL_LIST>";
            // Written outside In and then moved, so the queue only ever sees the finished archive.
            File.WriteAllBytes(Path.Combine(root, "DN460001_1.zip"), IszlLoadSetup.Package("DN460001_1.xml", xml));
            File.Move(Path.Combine(root, "DN460001_1.zip"), Path.Combine(queue.Input.Value, "DN460001_1.zip"));
            // Polls up to 100 times, 100 ms apart (about 10 s), for the item with ID_PAC 21; on
            // timeout the loop simply ends and the Single below fails.
            for (int i = 0; i < 100 && !Rows<DN_ITEM>(DN_ITEM.Key).Any(d => d.ID_PAC.Value == "21"); i++)
                Thread.Sleep(100);
        }
        finally
        {
            // Runs even when the wait fails, so no queue record or temp folder outlives the test;
            // the recursive delete clears In and Out.
            starter.Stop();
            queue.Delete();
            Directory.Delete(root, true);
        }
        // Single also fails if the file was loaded twice.
        var item = Rows<DN_ITEM>(DN_ITEM.Key).Single(d => d.ID_PAC.Value == "21");
        Assert.Equal(Smirnova, item.Insured.InsuredID.Value);
        // The item links back to the file record named by the header's FILENAME, not by the zip.
        Assert.Equal("DN460001_1", item.DnFile.FILENAME.Value);
    }

    [Fact]
    public void InformingInterviewAndDnFactPackagesLoadTheirRows()
    {
        IszlServerSetup.Start("dnfond");
        // The DI, DO and NI headers carry CODE, while the NF header at 213 carries CODE_MO.
        Assert.True(Import(1, "DI46001_1", "<CODE>46001</CODE>", "<ZAP>" + Person + "<DATE>2026-04-01</DATE><TIP_INFO>2</TIP_INFO></ZAP>").Success);
        Assert.True(Import(2, "DO46001_1", "<CODE>46001</CODE>", "<ZAP>" + Person + "<DATE>2026-04-02</DATE><RESULT>Пройдено</RESULT></ZAP>").Success);
        Assert.True(Import(6, "NI46001_1", "<CODE>46001</CODE>", "<ZAP>" + Person + "<DATE>2026-04-03</DATE><TIP_INFO>1</TIP_INFO><DS>I10</DS></ZAP>").Success);
        Assert.True(Import(7, "NF460001_1", "<CODE_MO>460001</CODE_MO>", "<ZAP>" + Person + "<DATE_1>2026-04-04</DATE_1><DATE_2>2026-04-05</DATE_2></ZAP>").Success);

        // Each row is picked out by the date its own package gave it.
        var info = Rows<DISP_DIRECT_INFO>(DISP_DIRECT_INFO._Entity).Single(i => i.Date.Value == new DateTime(2026, 4, 1));
        Assert.Equal(Smirnova, ((BaseObject)info.Insured).PrimaryKey);
        Assert.Contains(Rows<DISP_DIRECT_INTERVIEW>(DISP_DIRECT_INTERVIEW._Entity), i => i.Result.Value == "Пройдено" && i.DispDirectInterviewFile != null);
        Assert.Contains(Rows<DN_INFO>(DN_INFO.Key), i => i.INFO_DATE.Value == new DateTime(2026, 4, 3) && i.DnInfoFile.FILENAME.Value == "NI46001_1");
        Assert.Contains(Rows<DN_FACT>(DN_FACT.Key), f => f.DATE_2.Value == new DateTime(2026, 4, 5) && ((BaseObject)f.Insured).PrimaryKey.Equals(Smirnova));
    }

    [Fact]
    public void IdentificationPackagesAnswerTheSeededInsured()
    {
        IszlServerSetup.Start("dispbase");
        // Two identification modes, each paired with its file name and the entity name its
        // DISP_DIRECT_IDENT record must store.
        foreach (var (mode, name, entity) in new[] { (3, "ID460001_1", "DISP_DIRECT"), (9, "IN460001_1", "DN_ITEM") })
        {
            var result = Import(mode, name, "<CODE_MO>460001</CODE_MO>", "<PERS><ID_PAC>1</ID_PAC>" + Person + "</PERS>");
            // The answer name swaps the first letter for R: "ID460001_1" gives "RD460001_1" and
            // "IN460001_1" gives "RN460001_1".
            var answer = "R" + name.Substring(1);
            Assert.Equal(answer + ".zip", result.ZipName);
            // The ident record keeps the package name with .zip, and ContentOut keeps the answer
            // archive opened below.
            var ident = Rows<DISP_DIRECT_IDENT>(DISP_DIRECT_IDENT._Entity).Single(i => i.FileName.Value == name + ".zip");
            Assert.Equal(entity, ident.EntityName.Value);
            Assert.Equal("460001", ident.CODE_MO.Value);
            using (var zip = new ZipArchive(new MemoryStream(ident.ContentOut.Value)))
            using (var reader = new StreamReader(zip.GetEntry(answer + ".xml").Open()))
                Assert.Contains("<RESULT>1</RESULT><ENP>4650000000000014</ENP><FAM>Смирнова</FAM>", reader.ReadToEnd());
        }
    }

    /// <summary>
    /// One sheet row of inline-string cells lettered from A by position; for example Row(2, "x",
    /// "y") gives cells A2 and B2.
    /// </summary>
    static string Row(int n, params string[] cells) =>
        "<row>" + string.Concat(cells.Select((v, i) => $"<c r=\"{(char)('A' + i)}{n}\" t=\"inlineStr\"><is><t>{v}</t></is></c>")) + "</row>";

    [Fact]
    public void GisSheetLoadsDirectionsOfTheMo()
    {
        IszlServerSetup.Start("dispbase");
        // Builds an xlsx holding just sheet1: a header row of column names and one data row.
        var sheet = new MemoryStream();
        // leaveOpen true keeps the stream usable after disposing the archive writes its directory,
        // so ToArray below gets complete bytes.
        using (var xlsx = new ZipArchive(sheet, ZipArchiveMode.Create, true))
        using (var writer = new StreamWriter(xlsx.CreateEntry("xl/worksheets/sheet1.xml").Open()))
            writer.Write("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                + Row(1, "CODE_MO", "ENP", "FAM", "IM", "OT", "DR") + Row(2, "460001", "4650000000000014", "Смирнова", "Гис", "Петровна", "1980-05-06")
                + "</sheetData></worksheet>");
        // The xlsx is then wrapped as the single entry of the GD zip.
        var package = new MemoryStream();
        using (var zip = new ZipArchive(package, ZipArchiveMode.Create, true))
        using (var entry = zip.CreateEntry("GD460001_1.xlsx").Open())
            entry.Write(sheet.ToArray(), 0, (int)sheet.Length);

        // The handler sets no result for mode 24 (ImportDataProcess.Run reports one it makes up, failed): the rows show the load.
        ImportDataProcess.Run(IszlImportSetup.ImportObject(24, "GD460001_1.zip", package.ToArray()));
        var direction = Rows<DISP_DIRECT>(DISP_DIRECT._Entity).Single(d => d.IM.Value == "Гис");
        Assert.Equal(Smirnova, direction.Insured.InsuredID.Value);
        // The same MO key the direction test expects for CODE_MO 460001.
        Assert.Equal(new Guid("30000000-0000-0000-0000-000000000001"), ((BaseObject)direction.Mo).PrimaryKey);
    }

    [Fact]
    public void DispBasesInformingLoadFromTheMainWindowLoadsTheFileThatTheUserPicks()
    {
        var path = Path.Combine(Path.GetTempPath(), "DI46001_7.zip");
        File.WriteAllBytes(path, IszlLoadSetup.Package("DI46001_7.xml", "<ZL_LIST>" + IszlLoadSetup.Header("DI46001_7", "<CODE>46001</CODE>")
            + "<ZAP>" + Person + "<DATE>2026-05-07</DATE><TIP_INFO>3</TIP_INFO></ZAP></ZL_LIST>"));
        // Collects "caption: text" for each message box that the timer closes.
        var shown = new System.Collections.Generic.List<string>();
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var dialogs = new System.Windows.Forms.Timer { Interval = 200 })
        {
            // The file dialog is given the path and opened; the message boxes that follow are answered.
            dialogs.Tick += (s, e) =>
            {
                // The timer keeps ticking while a modal loop runs, so each tick handles whatever
                // modal window is open: the file dialog or a message box.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The file dialog is found by a plain ComboBox (subclasses excluded) whose
                    // text has no "*", which leaves out the filter box.
                    var name = All(box).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*"));
                    if (name != null)
                        name.Text = path;
                    else
                        shown.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box));
                    // In the file dialog the Open button is clicked; in a message box its first
                    // button is.
                    All(box).OfType<Button>().First(b => name == null || b.Text == "Open").PerformClick();
                }
            };
            dialogs.Start();
            using (var main = ZendezoSetup.MainOf("dispbase"))
            {
                var item = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "ISZL.DispBaseClientModule");
                // Walks the menu one level at a time; Single fails if any level is missing or
                // duplicated.
                foreach (var text in new[] { "Модуль Администратора", "Сервис", "Профмероприятие", "Загрузить информирование" })
                    item = item.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                item.PerformClick();
            }
        }
        File.Delete(path);
        // Exactly one message box, reporting success.
        Assert.Equal(new[] { "Загрузка сведений об индивидуальном информировании: Успешно загружен" }, shown);
        var info = Rows<DISP_DIRECT_INFO>(DISP_DIRECT_INFO._Entity).Single(i => i.Date.Value == new DateTime(2026, 5, 7));
        Assert.Equal(3, info.TIP_INFO.Value);
    }

    /// <summary>
    /// Flattens a control tree depth first, each parent before its children.
    /// </summary>
    static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    // LoadFiles' FLK: an entry matching no file pattern, more entries than patterns, none, a FILENAME other than the
    // entry's name, and the procedure's Err; nothing of a refused package is loaded.
    [Fact]
    public void RefusedPackagesGetTheirFlk()
    {
        IszlServerSetup.Start("dnfond");
        // Runs mode 1, asserts failure, and decodes the FLK named after the archive as UTF-8; for
        // example "DI46001_9.zip" gives "FLK_DI46001_9.XML".
        string Flk(string name, byte[] content)
        {
            var result = ImportDataProcess.Run(IszlImportSetup.ImportObject(1, name, content));
            Assert.False(result.Success);
            return Encoding.UTF8.GetString(result.Files["FLK_" + Path.GetFileNameWithoutExtension(name) + ".XML"].File);
        }
        // A valid row that would load if the package got through; 327 checks that it did not.
        var zap = "<ZAP>" + Person + "<DATE>2026-06-01</DATE><TIP_INFO>1</TIP_INFO></ZAP>";

        // A single entry, but with a name that matches no pattern.
        Assert.Contains("В архиве присутствует посторонний файл!", Flk("DI46001_9.zip", IszlImportSetup.Zip("X.XML", "<a/>")));
        Assert.Contains("Не верное количество файлов в архиве!", Flk("DI46001_9.zip", IszlImportSetup.Zip("DI46001_9.XML", "<a/>", "X.XML", "<a/>")));
        Assert.Contains("Не верное количество файлов в архиве!", Flk("DI46001_9.zip", IszlImportSetup.Zip()));
        // The archive and entry say DN460001_9, while the header's FILENAME says DN460001_8.
        Assert.Contains("Наименование архива не совпадает с атрибутом FILENAME", Flk("DN460001_9.zip", IszlLoadSetup.Package("DN460001_9.xml", "<ZL_LIST>"
            + IszlLoadSetup.Header("DN460001_8", "<CODE_MO>460001</CODE_MO>") + "<ZAP><ID_PAC>9</ID_PAC>" + Person + "<DS>I10</DS><DATE_IN>2026-02-01</DATE_IN></ZAP></ZL_LIST>")));
        Assert.Contains("Не найдена СМО с кодом 99999", Flk("DI99999_9.zip", IszlLoadSetup.Package("DI99999_9.xml",
            "<ZL_LIST>" + IszlLoadSetup.Header("DI99999_9", "<CODE>99999</CODE>") + zap + "</ZL_LIST>")));
        // Neither refused package left a row behind.
        Assert.DoesNotContain(Rows<DISP_DIRECT_INFO>(DISP_DIRECT_INFO._Entity), i => i.Date.Value == new DateTime(2026, 6, 1));
        Assert.DoesNotContain(Rows<DN_ITEM>(DN_ITEM.Key), d => d.ID_PAC.Value == "9");
    }
}
