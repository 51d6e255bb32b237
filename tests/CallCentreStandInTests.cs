using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;
using Xunit;
using APPEAL = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER;

// The call centre's new appeal from the main window, and jobs that the stand-in's order of steps
// kept from running as the project's code is written.
[Collection("Zendezo")]
public class CallCentreStandInTests
{
    internal static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    internal static ToolStripMenuItem Menu(Form main, string module, params string[] path)
    {
        var item = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == module);
        foreach (var name in path)
            item = item.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == name);
        return item;
    }

    private static void Pick(Form form, string box, string text)
    {
        var combo = (ComboBox)form.Controls.Find(box, true).Single();
        combo.SelectedItem = combo.Items.Cast<object>().Single(i => i.ToString() == text);
    }

    // Closes the dialogs shown (message boxes, prompts), keeping their captions.
    private static Timer Dialogs(List<string> captions)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { captions.Add(f.Text); f.Close(); });
        timer.Start();
        return timer;
    }

    // The operator's insured search (the call centre's command) with the text typed and "Найти" pressed.
    private static void Search(Form find, string text)
    {
        All(find).OfType<ISZL.Client.CustomControls.SearchInsuredTextBox>().Single().Text = text;
        All(find).OfType<Button>().Single(b => b.Text == "Найти").PerformClick();
    }

    // From the insured found, "Новое обращение": the form (a dialog) is filled (the type and the theme picked from the
    // lists the form offers the operator, by the names they show; the person it is about set by aboutWhom), saved and
    // closed. Then the person listedFor is found: the numbers of the appeals listed under "Показать все".
    private static APPEAL SaveNewAppeal(Form find, Action<Form> aboutWhom, string listedFor, out List<string> listed)
    {
        APPEAL saved = null;
        using (var dialogs = new Timer { Interval = 200 })
        {
            dialogs.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<ISZL.Client.AppealToCallCenterForm>().SingleOrDefault(f => f.Modal);
                if (form == null)
                    return;
                if (saved != null)
                {
                    form.Close();
                    return;
                }
                saved = (APPEAL)form.DataObjectAtPath;
                Assert.Equal("Смирнова", saved.PersonInfoZ.FAM.Value);
                Pick(form, "AppealTypeVcLibLinkBox", "Консультация");
                Pick(form, "ThemeVCLibLinkBox", "Полис ОМС");
                ((TextBox)form.Controls.Find("TextDbcTextBox", true).Single()).Text = "Как заменить полис?";
                aboutWhom(form);
                var save = All(form).OfType<Button>().Single(b => b.Text == "Сохранить");
                form.BeginInvoke(new Action(save.PerformClick));
            };
            dialogs.Start();
            All(find).OfType<Button>().Single(b => b.Text == "Новое обращение").PerformClick();
        }
        Search(find, listedFor);
        All(find).OfType<CheckBox>().Single(c => c.Text == "Показать все").Checked = true;
        listed = All(find).OfType<PriteTra.UI.DbcListView>().Single().Items.Cast<ListViewItem>().Select(i => ((APPEAL)i.Tag).Number.Value).OrderBy(n => n).ToList();
        return ZendezoSeed.Read(saved.AppealToCallCenterID.Value);
    }

    // The operator's job in the insured search that "Колл-центр" opens.
    private static void AsOperator(Action<ISZL.Client.FindInsuredForm> job)
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("operator"))
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            Menu(main, "ZENDEZO.CallCenterBaseClientModule", "ТулбарДляДокторов", "Колл-центр").PerformClick();
            using (var find = Assert.IsType<ISZL.Client.FindInsuredForm>(Application.OpenForms.Cast<Form>().Except(before).Single()))
                job(find);
        }
    }

    [Fact]
    public void The_operator_finds_an_insured_and_saves_a_new_appeal_for_them_with_the_funds_number()
    {
        APPEAL saved = null;
        List<string> listed = null;
        AsOperator(find =>
        {
            var appeals = All(find).OfType<PriteTra.UI.DbcListView>().Single();
            Search(find, "Никитин");
            Assert.Null(find.DataObject);
            Search(find, "Смирнова А");
            Assert.Equal(new Guid("30000000-0000-0000-0000-000000000014"), find.DataObject.PrimaryKey);
            Assert.Equal("46_260103_11", ((APPEAL)Assert.Single(appeals.Items.Cast<ListViewItem>()).Tag).Number.Value);
            Search(find, ""); // the text was cleared: an empty search keeps the person found
            Assert.Equal(new Guid("30000000-0000-0000-0000-000000000014"), find.DataObject.PrimaryKey);

            // The person in question is the applicant. Found again, the insured lists the new appeal (status 1, which a
            // first-level operator's list leaves to "Показать все") beside the seeded one: its links follow its person records.
            saved = SaveNewAppeal(find, form => ((CheckBox)form.Controls.Find("MatchesDbcCheckBox", true).Single()).Checked = true, "Смирнова А", out listed);
        });
        Assert.Equal(new[] { "46_260103_11", saved.Number.Value }, listed);
        Assert.StartsWith("46_", saved.Number.Value);
        Assert.Equal(new Guid("0d000000-0000-0000-0000-000000000001"), saved.Theme.AppealThemeID.Value);
        Assert.Equal(new Guid("30000000-0000-0000-0000-000000000014"), ((BaseObject)saved.GetAttribute(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipInsuredIn)).PrimaryKey);
    }

    // An appeal Смирнова makes about Орлов Павел (found in the form's own search of the insured in question)
    // is stored with his insured, whose appeals list it.
    [Fact]
    public void An_appeal_about_another_insured_is_listed_for_that_insured()
    {
        APPEAL saved = null;
        List<string> listed = null;
        AsOperator(find =>
        {
            Search(find, "Смирнова А");
            saved = SaveNewAppeal(find, form =>
            {
                var search = (TextBox)form.Controls.Find("SearchInsuredINTextBox", true).Single();
                search.Text = "Орлов П";
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(search, new object[] { new KeyEventArgs(Keys.Enter) });
            }, "Орлов П", out listed);
        });
        Assert.Equal(new[] { saved.Number.Value }, listed);
        Assert.Equal(new Guid("5d000000-0000-0000-0000-000000000013"), ((BaseObject)saved.GetAttribute(ISZL.Entities.APPEAL_TO_CALL_CENTER.sipInsuredIn)).PrimaryKey);
    }

    [Fact]
    public void A_synchronisation_log_saved_with_a_changed_state_drops_its_earlier_errors()
    {
        IszlServerSetup.Start("admin");
        Func<List<BaseObject>> errors = () => IszlSyncSeed.Rows("ISZL.INTEGRATION_ERROR", new StepString("IntegrationMessageLog"), IszlSyncSeed.Id(23));
        Assert.NotEmpty(errors());
        var log = IszlSyncSeed.Log(23);
        log.MessageState.Value = 1;
        log.Save();
        Assert.Empty(errors());
    }

    // "Добавить из МКБ-10" of the observation ranges' list (context "dn") opens the MKB list; a code included
    // from it makes a range of the observation ranges' name, asking for none.
    [Fact]
    public void A_range_added_from_the_observation_ranges_list_takes_their_name()
    {
        Starter.Scope = null;
        var captions = new List<string>();
        using (new Client.FormMain())
        using (Dialogs(captions))
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            ListCommands.Run("Добавить из МКБ-10", new List<BaseObject>(), new StandardListFormParameters { Entity = MKB_NAMED_RANGE.Key, Context = "dn" }, null);
            using (var window = Application.OpenForms.Cast<Form>().Except(before).Single())
                ListCommands.Run("Включить запись в именованный диапазон", new List<BaseObject> { MKB.GetInstance(IszlSeed.Id(6)) }, All(window).OfType<MKBTreeListControl>().Single().ListParams, null);
        }
        Assert.Empty(captions);
        Assert.Single(new Query(MKB_NAMED_RANGE.Key, new Criterion(MKB_NAMED_RANGE.siaMkbFrom, new ConstOperand("I11.9"))).Run().Cast<MKB_NAMED_RANGE>(), r => r.Name.Value == "Подлежащие ДН");
    }

    [Fact]
    public void The_dictionaries_open_the_visits_plans_in_their_forms()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            new Process("COMMAND_OPEN_FORM", BaseObject.GetInstance("ISZL.LPU_VISITS_PLAN", true)).Run();
            new Process("COMMAND_OPEN_FORM", BaseObject.GetInstance("ISZL.DIVISION_VISITS_PLAN", true)).Run();
            var opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
            opened.ForEach(f => f.Dispose());
            Assert.Equal(new[] { typeof(ISZL.Client.LpuVisitsPlanForm), typeof(ISZL.Client.VisitsPlanForm) }, opened.Select(f => f.GetType()));
        }
    }

    // The server's answers that ask the client for a message box: the synchronisation errors' bulk delete without a
    // filter, and the check-ups generated for a selection from its form's toolbar.
    [Fact]
    public void The_client_shows_the_message_boxes_the_servers_answers_describe()
    {
        Starter.Scope = null;
        var captions = new List<string>();
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("syncerrors"))
        using (Dialogs(captions))
        {
            ListCommands.Run("Удалить объекты текущей выборки", new List<BaseObject>(), new StandardListFormParameters { Entity = INTEGRATION_MESSAGE_LOG.ObjectName }, null);
            using (var form = new ISZL.Client.DispDirectSelectionForm(new StandardListFormParameters { Entity = INSURED.EntityName }, true))
            {
                var selection = SELECTION.GetInstance();
                selection.Year.Value = 2027;
                selection.V016Dispt = V016_DISPT.GetInstance(IszlSeed.Id(10));
                selection.MO = (MO)BaseObject.GetInstance("ISZL.MO", IszlSeed.Id(1));
                ((IDataControl)form).DataObject = selection;
                form.Show();
                form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == ISZL.Client.DispDirectSelectionForm.GenerateCommandName).PerformClick();
            }
        }
        Assert.Equal(new[] { "Обработка ошибок синхронизации", "Операция завершена" }, captions);
    }
}
