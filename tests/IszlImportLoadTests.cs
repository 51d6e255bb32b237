/*
 * Loads MO and SMO packages through ImportDataProcess and checks the stored rows, the answer
 * archive on the folder log, and where the rows then show up. IszlLoadSetup builds each package as
 * a zip holding one XML file, runs it under a load mode, and reads back rows or an answer entry.
 * The tests load directions, facts, bills and appeals, then check the rows through queries, client
 * module lists, data forms and save-handler numbering. An HTTP test checks the upload types listed
 * for a user, and the error tests check the FLK text and that no rows were stored.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using ISZL.Entities;
using ISZL.Processes;
using PriteTra.Common;
using PriteTra.Common.UI;
using Xunit;

// The package loaders (LoaderFactory's schemes in Import Settings/fileNameSettings.xml and the procedures of Sql/ISZL.sql),
// each package as an MO or SMO sends it: a zip of one XML file.
static class IszlLoadSetup
{
    /// <summary>
    /// Puts a UTF-8 XML declaration in front of the document and zips it as one entry named file.
    /// </summary>
    public static byte[] Package(string file, string xml) => IszlImportSetup.Zip(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);

    /// <summary>
    /// The name is used twice: name.zip for the archive and name.xml for its entry.
    /// </summary>
    public static QueueResult Import(int loadMode, string name, string xml) =>
        ImportDataProcess.Run(IszlImportSetup.ImportObject(loadMode, name + ".zip", Package(name + ".xml", xml)));

    /// <summary>
    /// The extra header elements are added verbatim and may be empty, as they are for bills.
    /// </summary>
    public static string Header(string name, string more) => "<ZGLV><VERSION>1.0</VERSION><FILENAME>" + name + "</FILENAME>" + more + "</ZGLV>";

    /// <summary>
    /// An unfiltered query that returns every stored row of the entity.
    /// </summary>
    public static BaseObject[] Rows(string entity) => new Query(entity).Run().Cast<BaseObject>().ToArray();

    // An entry of the answer archive on the folder log of the package loaded last.
    public static string Answer(string entry)
    {
        // Reads the Content of the log row's output FILE through a path expression; GetEntry
        // matches names exactly, so the case of the extension must match the answer, and a missing
        // entry makes Open fail on null.
        var zip = (byte[])Rows(INTEGRATION_FOLDER_LOG._Entity).Last().GetAttribute(new PriteTra.Expression.Path(INTEGRATION_FOLDER_LOG.sipOutputFile, VCLib.Entities.FILE.siaContent));
        using (var archive = new ZipArchive(new MemoryStream(zip)))
        using (var reader = new StreamReader(archive.GetEntry(entry).Open()))
            return reader.ReadToEnd();
    }
}

[Collection("Zendezo")]
public class IszlImportLoadTests
{
    [Fact]
    public void DirectionFileDroppedIntoTheSeededQueueLoadsDirectionsThatDispBaseListsForTheMo()
    {
        // The queue's In and Out folders come from its seeded record.
        var starter = IszlServerSetup.Start("dispbase");
        // The seeded queue is enabled: the server's start started it.
        var queue = FOLDER_QUEUE.GetInstance((object)new Guid("5f000000-0000-0000-0000-000000000021"));
        try
        {
            var xml = "<ZL_LIST>" + IszlLoadSetup.Header("DD460001_1", "<CODE_MO>460001</CODE_MO><YEAR>2026</YEAR>")
                + "<ZAP><ID_PAC>7</ID_PAC><FAM>Смирнова</FAM><IM>Анна</IM><DR>1980-05-06</DR><ENP>4650000000000014</ENP></ZAP></ZL_LIST>";
            // Written to the working folder first, then moved, so the queue only picks up the
            // complete archive.
            File.WriteAllBytes("DD460001_1.zip", IszlLoadSetup.Package("DD460001_1.xml", xml));
            File.Move("DD460001_1.zip", Path.Combine(queue.Input.Value, "DD460001_1.zip"));
            // Waits up to about 10 s for the FLK file; on timeout ReadAllText below throws.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(queue.Output.Value, "FLK_DD460001_1.XML")); i++)
                Thread.Sleep(100);
        }
        finally
        {
            starter.Stop();
        }
        Assert.Contains("<N_ZAP>1</N_ZAP>", File.ReadAllText(Path.Combine(queue.Output.Value, "FLK_DD460001_1.XML")));
        // Removed so that a later run's wait does not end at once on this file.
        File.Delete(Path.Combine(queue.Output.Value, "FLK_DD460001_1.XML"));
        // The answer archive on the folder log holds the same FLK, naming the source file in
        // FNAME_I.
        Assert.Contains("<FNAME_I>DD460001_1</FNAME_I>", IszlLoadSetup.Answer("FLK_DD460001_1.XML"));

        // Clears the scope before the client window is created, as the other client tests do.
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("dispbase"))
        {
            // Initialises the module into a fresh collection to reach the "Подлежащие" list
            // command of the "Профмероприятия" group.
            var commands = new CommandCollection();
            ((VCLib.Client.ClientModuleBase)Starter.CurrentStarter.ComponentsOf(typeof(VCLib.Client.ClientModuleBase))
                .Single(c => c.Key.ToString() == "ISZL.DispBaseClientModule").Component).InitializeModule(commands, new System.Collections.Hashtable());
            var list = commands.GetCollection("Профмероприятия").Select(e => e.Command).Single(c => c.Name == "Подлежащие");
            // Runs that list as the signed-in user and takes the direction with ID_PAC 7 from the
            // file.
            var direction = (DISP_DIRECT)PriteTra.UI.StandardListForm.Select((StandardListFormParameters)list.Process.Object)
                .Single(d => ((DISP_DIRECT)d).ID_PAC.Value == "7");
            Assert.Equal(new Guid("30000000-0000-0000-0000-000000000001"), ((BaseObject)direction.Mo).PrimaryKey);
            Assert.Equal(new Guid("30000000-0000-0000-0000-000000000014"), direction.Insured.InsuredID.Value);
            // The direction links back to its file record.
            Assert.NotNull(direction.DispDirectFile);
        }
    }

    [Fact]
    public void FactFileLoadsItsFactsAgainstTheDirections()
    {
        IszlServerSetup.Start("dispbase");
        var result = IszlLoadSetup.Import(4, "DF460001_1", "<ZL_LIST>" + IszlLoadSetup.Header("DF460001_1", "<CODE_MO>460001</CODE_MO><YEAR>2026</YEAR><MONTH>3</MONTH>")
            + "<ZAP><FAM>Иванов</FAM><IM>Пётр</IM><DR>1970-03-15</DR><DATE_1>2026-03-01</DATE_1><DATE_2>2026-03-05</DATE_2></ZAP></ZL_LIST>");

        Assert.True(result.Success);
        var file = (DISP_DIRECT_FACT_FILE)IszlLoadSetup.Rows(DISP_DIRECT_FACT_FILE._Entity).Single(f => ((DISP_DIRECT_FACT_FILE)f).FILENAME.Value == "DF460001_1");
        // The row carries only names, birth date and dates, not a direction id, yet the one fact
        // must link to the seeded direction.
        var fact = (DISP_DIRECT_FACT)Assert.Single(file.DispDirectFacts.Cast<object>());
        Assert.Equal(new Guid("5c000000-0000-0000-0000-000000000071"), fact.DispDirect.DispDirectID.Value);
        Assert.Equal(new DateTime(2026, 3, 5), fact.DateEnd.Value);
    }

    [Fact]
    public void BillPackageLoadsTheBillWithItsPersonsIdentifiedAndItsFactsFound()
    {
        IszlServerSetup.Start("bills");
        // A fact for the same person and dates is loaded first, so the bill's case has a fact to
        // find.
        Assert.True(IszlLoadSetup.Import(4, "DF460001_2", "<ZL_LIST>" + IszlLoadSetup.Header("DF460001_2", "<CODE_MO>460001</CODE_MO><YEAR>2026</YEAR><MONTH>3</MONTH>")
            + "<ZAP><FAM>Орлов</FAM><IM>Павел</IM><DR>1970-03-04</DR><DATE_1>2026-03-01</DATE_1><DATE_2>2026-03-02</DATE_2></ZAP></ZL_LIST>").Success);
        // SCHET, ZAP and SLUCH are tied together by N_ZAP 1.
        var result = IszlLoadSetup.Import(11, "HM460001_1", "<ZL_LIST>" + IszlLoadSetup.Header("HM460001_1", "")
            + "<SCHET><CODE>1</CODE><CODE_MO>460001</CODE_MO><YEAR>2026</YEAR><MONTH>3</MONTH><NSCHET>H-1</NSCHET><DSCHET>2026-03-31</DSCHET><PLAT>46001</PLAT></SCHET>"
            + "<ZAP><N_ZAP>1</N_ZAP><FAM>Орлов</FAM><IM>Павел</IM><DR>1970-03-04</DR></ZAP>"
            + "<SLUCH><N_ZAP>1</N_ZAP><IDCASE>1</IDCASE><DATE_1>2026-03-01</DATE_1><DATE_2>2026-03-02</DATE_2><DS1>Z00.0</DS1></SLUCH></ZL_LIST>");

        Assert.True(result.Success);
        // The ?. skips person rows without a bill, since null never equals "H-1".
        var person = (SCHET_ZAP)IszlLoadSetup.Rows(SCHET_ZAP._Entity).Single(z => ((SCHET_ZAP)z).Schet?.NSCHET.Value == "H-1");
        Assert.Equal(new Guid("5d000000-0000-0000-0000-000000000013"), person.Insured.InsuredID.Value);
        var fact = (DISP_DIRECT_FACT)IszlLoadSetup.Rows(DISP_DIRECT_FACT._Entity).Single(f => ((DISP_DIRECT_FACT)f).FAM.Value == "Орлов");
        // The fact loaded earlier now points at the bill's case, whose DS1 is Z00.0.
        Assert.Equal("Z00.0", fact.SchetSluch.DS1.Value);

        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("bills"))
        {
            main.MainMenuStrip.Items.OfType<System.Windows.Forms.ToolStripMenuItem>().Single(i => i.Text == "RENNEDOR.SchetReestrsClientModule")
                .DropDownItems.OfType<System.Windows.Forms.ToolStripMenuItem>().Single(i => i.Text == "Счета-реестры").PerformClick();
            // The last list form is the one the menu click just opened.
            var list = System.Windows.Forms.Application.OpenForms.OfType<PriteTra.UI.StandardListForm>().Last();
            var bill = list.Objects.Single(o => ((SCHET)o).NSCHET.Value == "H-1");
            // Opens the bill with the list's context; the data form must hold that same object
            // instance.
            PriteTra.UI.StandardListForm.OpenDataForm(bill, list.Parameters.Context, list);
            Assert.Same(bill, System.Windows.Forms.Application.OpenForms.OfType<RENNEDOR.Client.SchetForm>().Single().Data);
        }
    }

    [Fact]
    public void AppealPackageLoadsAppealsNumberedAsTheSaveHandlersNumberThem()
    {
        IszlServerSetup.Start("smo");
        var result = IszlLoadSetup.Import(28, "OB46001_1", "<ZL_LIST>" + IszlLoadSetup.Header("OB46001_1", "<CODE>46001</CODE>")
            + "<ZAP><TEXT>Отказ в записи к врачу</TEXT><PHONE>100</PHONE></ZAP></ZL_LIST>");

        Assert.True(result.Success);
        var loaded = IszlLoadSetup.Rows(APPEAL_TO_CALL_CENTER._Entity).Cast<APPEAL_TO_CALL_CENTER>().Single(a => a.Text.Value == "Отказ в записи к врачу");
        // The appeal's organisation is resolved to an SMO from the header's CODE.
        Assert.IsType<SMO>(loaded.Organization);
        // An appeal saved through the save handlers must take the next number after the loaded
        // one, under the same CODE_yyMMdd_ prefix; for example "46001_<yyMMdd>_4" is followed by
        // "46001_<yyMMdd>_5".
        var saved = ZendezoSetup.Appeal(ZENDEZO.Entities.APPEAL_TYPE.GetInstance(new Guid("0b000000-0000-0000-0000-000000000001")));
        saved.Save();
        var number = ZendezoSeed.Read(saved.AppealToCallCenterID.Value).Number.Value;
        var prefix = $"46001_{DateTime.Now:yyMMdd}_";
        Assert.StartsWith(prefix, loaded.Number.Value);
        Assert.Equal(prefix + (int.Parse(loaded.Number.Value.Substring(prefix.Length)) + 1), number);
    }

    [Fact]
    public void UploadsListTheDispensaryPackageTypesToDispBasesUser()
    {
        // Starts the web host on a port it reports back.
        var host = ServerProgram.Start(out var port);
        try
        {
            using (var client = new System.Net.Http.HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port + "/api/") })
            {
                // Basic credentials for user dispbase with an empty password, i.e. the Base64 of
                // "dispbase:".
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("dispbase:")));
                var types = Newtonsoft.Json.Linq.JArray.Parse(client.GetStringAsync("info/get/uploads").Result);
                // Sorted "packageType:entity" pairs, so the server's order does not matter; it
                // must list exactly these two.
                Assert.Equal(new[] { "DISP_DIRECT_FACT_FILE:disp-direct-facts", "DISP_DIRECT_FILE:disp-directs" },
                    types.Select(t => (string)t["packageType"] + ":" + (string)t["entity"]).OrderBy(t => t));
            }
        }
        finally
        {
            // The host is stopped even when a request or an assertion fails.
            host.StopAsync().Wait();
        }
    }
}

// The loaders' error paths: the XSD's FLK, the procedure's FLK, a failing procedure (a package that matches no scheme:
// IszlImportDataTests).
[Collection("Zendezo")]
public class IszlImportLoadErrorTests
{
    [Fact]
    public void DirectionFileBreakingItsXsdGetsTheFlkWithTheSchemasErrors()
    {
        IszlServerSetup.Start("dispbase");
        // The row lacks FAM, so the package fails its schema.
        var result = IszlLoadSetup.Import(0, "DD460001_9", "<ZL_LIST>" + IszlLoadSetup.Header("DD460001_9", "<CODE_MO>460001</CODE_MO><YEAR>2026</YEAR>")
            + "<ZAP><ID_PAC>9</ID_PAC><IM>Анна</IM><DR>1980-05-06</DR></ZAP></ZL_LIST>");

        Assert.False(result.Success);
        var flk = IszlLoadSetup.Answer("FLK_DD460001_9.xml");
        // The schema FLK gives error 902, points at IM and mentions the missing 'FAM'.
        Assert.Contains("<OSHIB>902</OSHIB>", flk);
        Assert.Contains("<IM_POL>IM</IM_POL>", flk);
        Assert.Contains("'FAM'", flk);
        Assert.DoesNotContain(IszlLoadSetup.Rows(DISP_DIRECT._Entity), d => ((DISP_DIRECT)d).ID_PAC.Value == "9");
    }

    [Fact]
    public void DirectionFileOfAnUnknownMoGetsTheProceduresFlk()
    {
        IszlServerSetup.Start("dispbase");
        // No MO has code 999999, so the procedure refuses the package.
        var result = IszlLoadSetup.Import(0, "DD999999_1", "<ZL_LIST>" + IszlLoadSetup.Header("DD999999_1", "<CODE_MO>999999</CODE_MO><YEAR>2026</YEAR>")
            + "<ZAP><ID_PAC>8</ID_PAC><FAM>Смирнова</FAM><IM>Анна</IM><DR>1980-05-06</DR></ZAP></ZL_LIST>");

        Assert.False(result.Success);
        Assert.Contains("Не найдена МО с кодом 999999", IszlLoadSetup.Answer("FLK_DD999999_1.XML"));
        Assert.DoesNotContain(IszlLoadSetup.Rows(DISP_DIRECT._Entity), d => ((DISP_DIRECT)d).ID_PAC.Value == "8");
    }

    [Fact]
    public void FailingBillProcedureLeavesNoRows()
    {
        IszlServerSetup.Start("bills");
        // DSCHET is not a date, so the bill procedure fails; the FLK quotes the bad value, and no
        // bill H-9 remains.
        var result = IszlLoadSetup.Import(11, "HM460001_9", "<ZL_LIST>" + IszlLoadSetup.Header("HM460001_9", "")
            + "<SCHET><CODE>9</CODE><CODE_MO>460001</CODE_MO><YEAR>2026</YEAR><MONTH>3</MONTH><NSCHET>H-9</NSCHET><DSCHET>31.03.2026x</DSCHET></SCHET>"
            + "<ZAP><N_ZAP>1</N_ZAP><FAM>Орлов</FAM><IM>Павел</IM><DR>1970-03-04</DR></ZAP></ZL_LIST>");

        Assert.False(result.Success);
        Assert.DoesNotContain(IszlLoadSetup.Rows(SCHET._Entity), s => ((SCHET)s).NSCHET.Value == "H-9");
        Assert.Contains("31.03.2026x", IszlLoadSetup.Answer("FLK_HM460001_9.xml"));
    }
}
