/*
 * Runs ISZL's server-side SQL against the PostgreSQL store, covering four areas. It builds and
 * updates the yearly dispensary direction lists and closes cases whose facts are loaded. It
 * deletes loaded files, acts and bills along with their rows, and it loads XML and spreadsheet
 * files into named tables. The list tests sign in the dispfond user and run processes whose
 * message boxes Answering clicks through, while the deletion and import tests start
 * IszlServerSetup as admin. Results are read back through Query, BaseObject.GetInstance,
 * DataStore.TryGet, or Scalar, which runs raw SQL on the parser's connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Parsing;
using PriteTra.Processes;
using VCLib.Tools;
using Xunit;

// The ISZL server's own SQL on the store's PostgreSQL database (005_ISZLServer/Sql/ISZL.sql): the dispensary lists run from
// the DispFond module, the clean-up procedures of DeleteNotifyHandler, and the loads of files into SQL tables.
[Collection("Zendezo")]
public class IszlDatabaseTests
{
    /// <summary>
    /// Read once, when the class is first used; every test compares a direction's YEAR with this
    /// value.
    /// </summary>
    private static readonly int Year = DateTime.Now.Year;
    /// <summary>
    /// Pads n to two digits after a fixed prefix: Key(7) gives 60000000-0000-0000-0000-000000000007
    /// and Key(22) ends in 000000000022.
    /// </summary>
    private static Guid Key(int n) => new Guid("60000000-0000-0000-0000-0000000000" + n.ToString("00"));

    // Answers the message boxes shown meanwhile with their first button (Yes, OK), keeping their texts.
    private static List<string> Answering(Action action)
    {
        var texts = new List<string>();
        using (var timer = new Timer { Interval = 150 })
        {
            // The modal box's own message loop pumps WinForms timer ticks, so they fire while
            // action is still blocked inside it.
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Reads the box's text from a private field by reflection; a modal form
                    // without that field adds null instead of throwing.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box));
                    box.Controls.OfType<Button>().First().PerformClick();
                }
            };
            timer.Start();
            action();
        }
        // The texts are in the order the boxes appeared, so Last is a process's final report.
        return texts;
    }

    /// <summary>
    /// Filters by year in memory after loading every direction through Query.
    /// </summary>
    private static List<DISP_DIRECT> DirectionsOfTheYear()
        => new Query("ISZL.DISP_DIRECT").Run().Cast<DISP_DIRECT>().Where(d => d.YEAR.Value == Year).ToList();

    private static object Scalar(string sql)
    {
        using (var connection = Parser.Current.GetOpenedConnectionByName())
        using (var command = Parser.Current.GetCommand())
        {
            command.Connection = connection;
            command.CommandText = sql;
            // Returns the first column of the first row; PostgreSQL returns count(*) as a long,
            // hence the 2L further down.
            return command.ExecuteScalar();
        }
    }

    [Fact]
    public void DispFond_makes_the_years_lists_anew_and_updates_them()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (ZendezoSetup.MainOf("dispfond"))
        {
            var asked = Answering(() => new VCLib.Common.Process("DispListCreate").Run());
            var made = DirectionsOfTheYear();
            // The report is built from made.Count, so it matches only if every direction of the
            // year came from this run.
            Assert.Equal("Готово. Добавлено " + made.Count + " записей", asked.Last());
            // The year's directions are made anew: one for each insured attached to the plan's MO, the one of a person
            // no longer attached is gone.
            Assert.Contains(made, d => ((INSURED)d.Insured).InsuredID.Value == Key(1) && d.ENP.Value == "4650000000000601");
            Assert.DoesNotContain(made, d => d.DispDirectID.Value == Key(7));
            // No insured has two directions: the number of distinct insured keys equals the number
            // of directions.
            Assert.Equal(made.Count, made.Select(d => ((INSURED)d.Insured).InsuredID.Value).Distinct().Count());

            // The update takes the person's new name and adds no one.
            var person = (INSURED)BaseObject.GetInstance("ISZL.INSURED", Key(1));
            person.LastName.Value = "Соколова-Орлова";
            person.Save();
            asked = Answering(() => new VCLib.Common.Process("DispListUpdate").Run());
            // Nothing is added after the rename; the existing direction takes the new FAM instead.
            Assert.Equal("Готово. Добавлено 0 записей", asked.Last());
            Assert.Equal("Соколова-Орлова", DirectionsOfTheYear().Single(d => ((INSURED)d.Insured).InsuredID.Value == Key(1)).FAM.Value);
        }
    }

    [Fact]
    public void A_plan_without_age_groups_fails_the_lists_creation_and_rolls_it_back()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (ZendezoSetup.MainOf("dispfond"))
        {
            var before = DirectionsOfTheYear().Select(d => d.DispDirectID.Value).OrderBy(k => k).ToList();
            var plan = (DICT_PLAN_PM)BaseObject.GetInstance("ISZL.DICT_PLAN_PM", true);
            plan.Year.Value = Year;
            plan.V016Dispt = (V016_DISPT)BaseObject.GetInstance("ISZL.V016_DISPT", new Guid("30000000-0000-0000-0000-000000000010"));
            plan.F003Mo = (F003_MO)BaseObject.GetInstance("ISZL.F003_MO", "460002");
            plan.Save();
            try
            {
                // Answering does not catch, so the exception from Run leaves it once its timer is
                // disposed.
                var failed = Assert.ThrowsAny<Exception>(() => Answering(() => new VCLib.Common.Process("DispListCreate").Run()));
                Assert.Contains("В плане отсутствует разбивка по половозрастным группам", failed.Message);
                // The sorted keys match before and after, so nothing the failed run did to the
                // directions remains.
                Assert.Equal(before, DirectionsOfTheYear().Select(d => d.DispDirectID.Value).OrderBy(k => k));
            }
            finally
            {
                // Removes the plan whatever the outcome, so later list tests in this collection do
                // not meet it.
                plan.Delete();
            }
        }
    }

    [Fact]
    public void DispFond_closes_the_cases_whose_facts_are_loaded()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("dispfond"))
        {
            var close = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "ISZL.DispFondClientModule");
            foreach (var text in new[] { "Модуль Администратора", "Сервис", "Профмероприятие", "Закрыть случаи ПМ" })
                close = close.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == text);
            // The method group serves as the Action, and exactly one box must report one closed
            // case.
            var told = Answering(close.PerformClick);
            Assert.Equal("Готово. Закрыто 1 случаев", told.Single());
            var fact = (DISP_DIRECT_FACT)BaseObject.GetInstance("ISZL.DISP_DIRECT_FACT", Key(22));
            var direction = (DISP_DIRECT)BaseObject.GetInstance("ISZL.DISP_DIRECT", new Guid("5c000000-0000-0000-0000-000000000071"));
            Assert.Equal(direction.DispDirectID.Value, ((DISP_DIRECT)fact.DispDirect).DispDirectID.Value);
            // The fact and the direction must each point at the other.
            Assert.Equal(Key(22), ((DISP_DIRECT_FACT)direction.DispDirectFactLink).DispDirectFactID.Value);
        }
    }

    private static bool Stored(string entity, int key) => PriteTra.Data.DataStore.TryGet(entity, Key(key), out _);

    [Fact]
    public void Deleting_a_loaded_file_an_act_or_a_bill_removes_its_rows()
    {
        IszlServerSetup.Start("admin");
        BaseObject.GetInstance("ISZL.DISP_DIRECT_FILE", Key(31)).Delete();
        // Deleting file Key(31) must take direction Key(32) out of the store.
        Assert.False(Stored("ISZL.DISP_DIRECT", 32));

        BaseObject.GetInstance("ISZL.DISP_DIRECT_FACT_FILE", Key(23)).Delete();
        Assert.False(Stored("ISZL.DISP_DIRECT_FACT", 24) || Stored("ISZL.DISP_DIRECT_FACT_USL", 25));
        // Fact Key(22) stays stored; the case-closing test links it to a direction.
        Assert.True(Stored("ISZL.DISP_DIRECT_FACT", 22));

        BaseObject.GetInstance("ISZL.SMO_EXPERTISE_ACT", Key(41)).Delete();
        Assert.False(Stored("ISZL.SMO_ACT", 42) || Stored("ISZL.SMO_ACT_ITEM", 43));

        BaseObject.GetInstance("ISZL.SCHET", Key(51)).Delete();
        Assert.False(Stored("ISZL.SCHET_ZAP", 52) || Stored("ISZL.SCHET_SLUCH", 53) || Stored("ISZL.SCHET_USL", 54));
    }

    // The import's steps run in the transaction container of their parent (as SchetLoader adds them).
    private static void RunInTransaction(VCLib.Common.Process step)
    {
        var parent = BlankProcess.Create();
        // The parent's transaction container is requested with true, and the step runs only when
        // the parent runs.
        parent.GetTransactionProcess(true).Add(step);
        parent.Run();
    }

    [Fact]
    public void An_xml_file_is_loaded_into_the_table_its_caller_names_and_a_malformed_one_is_refused()
    {
        IszlServerSetup.Start("admin");
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "<ZL_LIST><ZAP N_ZAP=\"1\"><FAM>Иванов</FAM></ZAP><ZAP N_ZAP=\"2\"><FAM>Петров</FAM></ZAP></ZL_LIST>");
        // Each ZAP becomes a row of idb.test_zap, with its N_ZAP attribute and FAM element as
        // columns; the source file is gone afterwards.
        RunInTransaction(ISZL.Processes.ImportXmlIntoSqlTableProcess.Create(new List<FileToSQLItem> { new FileToSQLItem(file, "test_zap", null) }, true));
        Assert.Equal("Петров", Scalar("SELECT fam FROM idb.test_zap WHERE n_zap = '2'"));
        Assert.False(File.Exists(file));

        File.WriteAllText(file, "<ZL_LIST><ZAP N_ZAP=\"3\"></ZL_LIST>");
        // The unclosed ZAP makes the document malformed, and the load is refused with
        // XmlException.
        Assert.Throws<System.Xml.XmlException>(() => RunInTransaction(ISZL.Processes.ImportXmlIntoSqlTableProcess.Create(new List<FileToSQLItem> { new FileToSQLItem(file, "test_zap", null) }, true)));
        // The table still holds only the two rows of the first load, so the refused load added
        // none.
        Assert.Equal(2L, Scalar("SELECT count(*) FROM idb.test_zap"));
        // The test removes the refused file itself.
        File.Delete(file);
    }

    [Fact]
    public void A_spreadsheet_is_loaded_into_the_table_its_caller_names_after_the_rows_to_skip()
    {
        IszlServerSetup.Start("admin");
        var sheet = new MemoryStream();
        // leaveOpen keeps the MemoryStream usable after the archive is disposed, and disposing it
        // before ToArray completes the zip, which holds only a worksheet.
        using (var zip = new ZipArchive(sheet, ZipArchiveMode.Create, true))
        using (var writer = new StreamWriter(zip.CreateEntry("xl/worksheets/sheet1.xml").Open()))
            writer.Write("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                + "<row><c r=\"A1\" t=\"inlineStr\"><is><t>Список на 2026 год</t></is></c></row>"
                + "<row><c r=\"A2\" t=\"inlineStr\"><is><t>ENP</t></is></c><c r=\"B2\" t=\"inlineStr\"><is><t>FAM</t></is></c></row>"
                + "<row><c r=\"A3\"><v>4650000000000601</v></c><c r=\"B3\" t=\"inlineStr\"><is><t>Соколова</t></is></c></row>"
                + "</sheetData></worksheet>");
        var load = new VCLib.Common.Process("LoadXlsFileProcess", sheet.ToArray());
        load.SetParameterValue("TableName", "test_list");
        // SkipRows 1 drops the title row, so row 2 supplies the column names ENP and FAM and row 3
        // the data; the numeric ENP cell is matched as text in the query.
        load.SetParameterValue("SkipRows", "1");
        load.Run();
        Assert.Equal("Соколова", Scalar("SELECT fam FROM idb.test_list WHERE enp = '4650000000000601'"));
    }
}
