using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Client;
using Xunit;

// In the forms the users' modules open: a link declared only by a step leads to the entity
// the seed's metadata names (its box offers that entity's rows; a child list takes the link back to its owner), and
// linked rows show what their forms ask for, not their keys.
[Collection("Zendezo")]
public class IszlFormLinksTests
{
    private static Guid G(string key) => new Guid(key);

    // The user's main window; the forms opened meanwhile are closed at the end.
    private static void Run(string login, Action<ISZL.Client.MainForm> test)
    {
        Starter.Scope = null;
        using (var shell = new Client.FormMain())
        using (var main = ZendezoSetup.MainOf(login))
            try { test(main); }
            finally
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != shell && f != main).ToList())
                    form.Dispose();
            }
    }

    // Runs the menu's list command and gives the list it opened.
    private static StandardListForm List(ISZL.Client.MainForm main, params string[] path)
    {
        CallCentreStandInTests.Menu(main, path[0], path.Skip(1).ToArray()).PerformClick();
        return Application.OpenForms.OfType<StandardListForm>().Last();
    }

    private static void Open(StandardListForm list, Guid key) =>
        StandardListForm.OpenDataForm(list.Objects.Single(o => key.Equals(o.PrimaryKey)), list.Parameters.Context, list);

    private static IEnumerable<Control> All(Control control) => CallCentreStandInTests.All(control);

    // The box an automatic form binds to the attribute.
    private static DbcLinkBox Box(Form form, string attribute) =>
        All(form).OfType<DbcLinkBox>().Single(b => b.DataPath is StepString s && s.Name == attribute);

    [Fact]
    public void The_oncology_case_form_lists_the_cases_treatment_cases_by_their_link_to_it()
    {
        Run("oncology", main =>
        {
            Open(List(main, "RENNEDOR.OncologyClientModule", "Онкология", "Случаи"), G("5e000000-0000-0000-0000-000000000081"));
            var form = Application.OpenForms.OfType<ISZL.Client.OnkCompleteTreatmenCaseForm>().Single();
            // (ONK_TREATMEN_CASE declares its N002..N018 links by steps only; they are no back link to the case.)
            var cases = All(form).OfType<DbcListView>().Single(l => l.Parent.Text == "Случаи лечения");
            Assert.Equal(new object[] { G("5e000000-0000-0000-0000-000000002601") }, cases.Items.Cast<ListViewItem>().Select(i => ((BaseObject)i.Tag).PrimaryKey));
        });
    }

    [Fact]
    public void A_new_DN_fact_offers_the_items_by_insured_and_diagnosis_and_the_planned_visits_its_metadata_names()
    {
        Run("dndoctor", main =>
        {
            var list = List(main, "ISZL.DnDoctorClientModule", "Диспансерное наблюдение", "Факты");
            list.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(t => t.Text == "Создать").PerformClick();
            var form = Application.OpenForms.OfType<VCLibDataForm>().Single(f => f.DataObjectAtPath is DN_FACT);
            var items = Box(form, DN_FACT.pDnItem);
            // (An insured shows by surname, name and birth date: namesakes are told apart.)
            Assert.Equal(new[] { "Иванов, Олег, " + new DateTime(1960, 1, 2).ToShortDateString() + ", Гипертензивная болезнь сердца", "Орлов, Павел, " + new DateTime(1970, 3, 4).ToShortDateString() + ", Астма" },
                items.Items.Cast<DataItem>().Select(i => i.Text).OrderBy(t => t));
            items.SelectedItem = items.Items.Cast<DataItem>().Single(i => i.Text.StartsWith("Иванов"));
            // DnPresenceCalc, a step only, leads to ISZL.DN_PRESENCE: its planned visits, not another entity's rows.
            var visits = Box(form, DN_FACT.pDnPresenceCalc);
            Assert.Equal(new object[] { G("5d000000-0000-0000-0000-000000002601") }, visits.Items.Cast<DataItem>().Select(i => ((BaseObject)i.Value).PrimaryKey));
            visits.SelectedItem = visits.Items[0];
            Assert.True(form.DoSave());

            var stored = (DN_FACT)BaseObject.GetInstance(DN_FACT._Entity, ((DN_FACT)form.DataObjectAtPath).DnFactID.Value);
            Assert.Equal(G("5d000000-0000-0000-0000-000000000014"), stored.DnItem.PrimaryKey);
            Assert.Equal(G("5d000000-0000-0000-0000-000000002601"), ((BaseObject)stored.GetAttribute(new Path(DN_FACT.sipDnPresenceCalc))).PrimaryKey);
        });
    }

    [Fact]
    public void The_free_beds_list_and_form_show_the_bed_profile_by_its_division_and_profile()
    {
        Run("freebeds", main =>
        {
            var list = List(main, "ISZL.ChangeFreeBedsClientModule", "Справочники", "Информация о свободных койках");
            var view = list.Controls.OfType<ListView>().Single();
            var column = view.Columns.Cast<ColumnHeader>().Single(c => c.Text == FREE_BEDS_INFORMATION.pAmountBed).Index;
            var row = view.Items.Cast<ListViewItem>().Single(i => G("5b000000-0000-0000-0000-000000000033").Equals(((BaseObject)i.Tag).PrimaryKey));
            Assert.Equal("Хирургия, Хирургические", row.SubItems[column].Text);
            Open(list, G("5b000000-0000-0000-0000-000000000033"));
            var form = Application.OpenForms.OfType<ISZL.Client.FreeBedsInformationForm>().Single();
            Assert.Equal("Хирургия, Хирургические", ((LinkBox)form.Controls.Find("AmountBedVCLibLinkBox", true).Single()).EnteredText);
        });
    }

    [Fact]
    public void The_referrals_division_choice_lists_the_divisions_name_code_branch_and_bed_profile_and_fills_them_in()
    {
        string[] headers = null;
        List<string[]> rows = null;
        HOSPITALIZATION_REFERRAL referral = null;
        Exception failed = null;
        // A failure in a dialog closes the dialogs and is reported after them.
        Action<Action> guard = act =>
        {
            try { act(); }
            catch (Exception x)
            {
                failed = failed ?? x;
                Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            }
        };
        Run("hospdoctor", main =>
        {
            // The doctor's referral form is a dialog, and so is the division choice it opens (a timer each: a timer
            // does not tick again while its tick runs).
            using (var chooserTimer = new Timer { Interval = 200 })
            using (var formTimer = new Timer { Interval = 200 })
            {
                chooserTimer.Tick += (s, e) => guard(() =>
                {
                    var chooser = Application.OpenForms.OfType<ISZL.Client.FindDivisionOnLpu>().SingleOrDefault();
                    if (chooser == null || headers != null)
                        return;
                    var view = All(chooser).OfType<ListView>().Single();
                    headers = view.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray();
                    rows = view.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text).ToArray()).ToList();
                    view.Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "Хирургические").Selected = true;
                    All(chooser).OfType<Button>().Single(b => b.Text == "Выбрать").PerformClick();
                });
                formTimer.Tick += (s, e) => guard(() =>
                {
                    var form = Application.OpenForms.OfType<ISZL.Client.HospitalizationReferralForm>().SingleOrDefault();
                    if (form == null || referral != null)
                        return;
                    referral = (HOSPITALIZATION_REFERRAL)form.DataObjectAtPath;
                    ((Button)form.Controls.Find("ProfileChoiceButton", true).Single()).PerformClick();
                    form.Close();
                });
                chooserTimer.Start();
                formTimer.Start();
                Open(List(main, "ISZL.DoctorClientModule", "Поликлиника", "Направления на госпитализацию"), G("5b000000-0000-0000-0000-000000000021"));
            }
        });
        Assert.Null(failed);
        Assert.Equal("01", referral.DIVISION_TO.Value);
        Assert.Equal("4600011", referral.BRANCH_TO.Value);
        Assert.Equal(5, referral.V020StructureBed.PrimaryKey);
        Assert.Equal(new[] { "Отделение", "Код отделения", "Филиал", "Профиль коек" }, headers);
        // The MO's amounts of beds: the surgery's with and without a profile, the outpatient division's.
        Assert.Equal(new[] { "Поликлиника|02|Стационар|", "Хирургия|01|Стационар|", "Хирургия|01|Стационар|Хирургические" },
            rows.Select(r => string.Join("|", r)).OrderBy(r => r, StringComparer.Ordinal));
    }
}
