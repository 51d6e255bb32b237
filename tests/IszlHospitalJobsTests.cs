using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.UI;
using VCLib.Client;
using Xunit;

// The hospital jobs by use, each from its menu command through the dialogs it opens to its stored row, as
// the user drives them: values are picked in the lists the forms' own boxes and buttons open.
[Collection("Zendezo")]
public class IszlHospitalJobsTests
{
    private static IEnumerable<Control> All(Control c) => CallCentreStandInTests.All(c);

    private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    // Shows the control's tab page (a control on a hidden page takes no click) and clicks the button.
    private static void Click(Control button)
    {
        for (var c = button.Parent; c != null; c = c.Parent)
            if (c is TabPage page)
                ((TabControl)page.Parent).SelectedTab = page;
        ((Button)button).PerformClick();
    }

    private static void Click(Form form, string name) => Click(Find<Control>(form, name));

    private static void Button(Form form, string text) => Click(All(form).OfType<Button>().Single(b => b.Text == text));

    // Opens the box's list (its button) and picks the row showing the text.
    private static void PickIn(Form form, string box, string text)
    {
        pick = text;
        Click(All(Find<LinkBox>(form, box)).OfType<Button>().Single());
    }

    private static string pick;
    private static readonly List<string> messages = new List<string>();

    // The user's answer to a dialog of the job, by its type: each shown dialog is answered once. A list (a link box's
    // or a choice dialog's) gets the row showing the text to pick; a message box is noted and closed.
    private static void Session(string login, Dictionary<Type, Action<Form>> answers, Action<ISZL.Client.MainForm> job)
    {
        Starter.Scope = null;
        messages.Clear();
        var answered = new HashSet<Form>();
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf(login))
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) =>
            {
                // (Each answer runs from the queue, after the tick: the dialogs it opens get their ticks.)
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
                    form.BeginInvoke(new Action(() => Answer(form, answers.FirstOrDefault(a => a.Key.IsInstanceOfType(form)).Value)));
            };
            timer.Start();
            job(main);
        }
    }

    private static void Answer(Form form, Action<Form> answer)
    {
        try
        {
            if (answer != null)
                answer(form);
            else if (form is StandardListForm || form is ISZL.Client.ISZLChoiceForm)
            {
                // The row showing the text (or of the key, where the list shows rows by their keys).
                All(form).OfType<ListView>().Single().Items.Cast<ListViewItem>().First(i => (i.Tag as BaseObject)?.PrimaryKey.ToString() == pick
                    || i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(t => t.Text == pick)).Selected = true;
                Button(form, "Выбрать");
            }
            else
            {
                messages.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form));
                form.Close();
            }
        }
        catch (Exception ex)
        {
            messages.Add(form.GetType().Name + ": " + ex);
            form.Close();
        }
    }

    private static void Run(ISZL.Client.MainForm main, string module, params string[] path)
        => CallCentreStandInTests.Menu(main, module, path).PerformClick();

    // Finds Смирнова in the insured search and presses its create button (the form it opens is answered too).
    private static void FindAndCreate(Form find)
    {
        All(find).OfType<ISZL.Client.CustomControls.SearchInsuredTextBox>().Single().Text = "Смирнова";
        Button(find, "Найти");
        Click(find, "CreateButton");
        find.Close();
    }

    private static void Save(VCLibDataForm form)
    {
        Assert.True(form.DoSave(), string.Join("; ", messages));
        form.Close();
    }

    // hospdoctor: "Создать направление", Смирнова, the MO's surgery and its beds, the post, a number; saved.
    private static HOSPITALIZATION_REFERRAL MakeReferral()
    {
        HOSPITALIZATION_REFERRAL referral = null;
        Session("hospdoctor", new Dictionary<Type, Action<Form>>
        {
            [typeof(ISZL.Client.FindInsuredForRefferalForm)] = FindAndCreate,
            [typeof(ISZL.Client.HospitalizationReferralForm)] = form =>
            {
                referral = (HOSPITALIZATION_REFERRAL)((VCLibDataForm)form).DataObjectAtPath;
                // The MOs of the region with beds; the MO's beds; a post of the MO current today.
                PickIn(form, "LpuLinkBox", "ГБУЗ Областная больница");
                pick = "30000000-0000-0000-0000-000000000004";
                Click(form, "ProfileChoiceButton");
                PickIn(form, "PostVcLibLinkBox", "1001");
                Click(form, "GetNumberButton");
                Save((VCLibDataForm)form);
            },
        }, main => Run(main, "ISZL.DoctorClientModule", "ТулбарДляДокторов", "Создать направление"));
        return HOSPITALIZATION_REFERRAL.GetInstance(referral.PrimaryKey);
    }

    [Fact]
    public void The_doctor_creates_a_referral_to_the_MOs_surgery_with_its_post_and_number()
    {
        var stored = MakeReferral();
        Assert.Equal("01", stored.DIVISION_TO.Value);
        Assert.Equal("4600011", stored.BRANCH_TO.Value);
        Assert.Equal(5, stored.V020_STRUCTURE_BED.Value);
        Assert.Equal(112, stored.V002_PROFILE.Value);
        Assert.Equal("1001", stored.DOC_CODE.Value);
        Assert.Equal("Смирнова", stored.LAST_NAME.Value);
        Assert.Equal("46-" + stored.REFERRAL_NUMBER.Value, stored.RegRefNumber.Value);
    }

    [Fact]
    public void The_admission_desk_admits_on_the_doctors_referral_from_its_planned_admissions()
    {
        var referral = MakeReferral();
        HOSPITALIZATION admission = null;
        var searches = 0;
        Session("admdoctor", new Dictionary<Type, Action<Form>>
        {
            // The search opens again after each referral it opened: the second one is closed.
            [typeof(ISZL.Client.FindHospitalizationReferralForm)] = form =>
            {
                if (searches++ > 0)
                {
                    form.Close();
                    return;
                }
                var list = All(form).OfType<ListView>().Single();
                list.Items.Cast<ListViewItem>().Single(i => ((BaseObject)i.Tag).PrimaryKey.Equals(referral.PrimaryKey)).Selected = true;
                Button(form, "Выбрать");
            },
            [typeof(ISZL.Client.HospitalizationReferralForm)] = form =>
            {
                // The user ticks the empty date box (a click on its check box): it takes the day it shows, without the time.
                var date = Find<VCLibDateBox>(form, "HospitalisationDateDateBox");
                Assert.False(date.Checked);
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(date, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, date.Height / 2, 0) });
                Assert.Equal(DateTime.Today, ((HOSPITALIZATION_REFERRAL)((VCLibDataForm)form).DataObjectAtPath).HospitalisationDate.Value);
                var create = Find<LinkLabel>(form, "CreateHospLinkLabel");
                Assert.True(create.Visible && create.Enabled, ((VCLibDataForm)form).Context + " " + create.Visible + create.Enabled);
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(create, new object[] { new LinkLabelLinkClickedEventArgs(create.Links[0]) });
                form.Close();
            },
            [typeof(ISZL.Client.HospitalizationForm)] = form =>
            {
                admission = (HOSPITALIZATION)((VCLibDataForm)form).DataObjectAtPath;
                Save((VCLibDataForm)form);
            },
        }, main => Run(main, "ISZL.AdmissionDoctorClientModule", "ТулбарДляДокторов", "Плановая госпитализация"));

        var stored = HOSPITALIZATION.GetInstance(admission.PrimaryKey);
        Assert.Equal(referral.PrimaryKey, stored.HospitalizationReferral.PrimaryKey);
        Assert.Equal(admission.PrimaryKey, HOSPITALIZATION_REFERRAL.GetInstance(referral.PrimaryKey).Hospitalization.PrimaryKey);
        Assert.Equal(referral.REFERRAL_NUMBER.Value, stored.REFERRAL_NUMBER.Value);
        Assert.Equal("01", stored.DIVISION.Value);
        Assert.Equal(DateTime.Today, stored.HOSPITALIZATION_DATE.Value);
    }

    [Fact]
    public void The_admission_desk_stores_an_emergency_admission_with_its_division_bed_profile_diagnosis_and_movement()
    {
        HOSPITALIZATION admission = null;
        var listed = new List<int>();
        Session("admdoctor", new Dictionary<Type, Action<Form>>
        {
            [typeof(ISZL.Client.FindInsuredForRefferalForm)] = FindAndCreate,
            [typeof(ISZL.Client.HospitalizationForm)] = form =>
            {
                admission = (HOSPITALIZATION)((VCLibDataForm)form).DataObjectAtPath;
                PickIn(form, "DivisionVCLibLinkBox", "Хирургия");
                PickIn(form, "V020LibLinkBox", "Хирургические");
                // Typed in the Cyrillic layout, "ю" (the Latin layout's dot) gives the code its one dot.
                var mkbText = All(Find<LinkBox>(form, "MkbLinkBox")).OfType<TextBox>().Single();
                foreach (var key in "i11ю9")
                {
                    mkbText.Text += key;
                    typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(mkbText, new object[] { new KeyEventArgs(Keys.None) });
                }
                Assert.Equal("I11.9", mkbText.Text);
                PickIn(form, "MkbLinkBox", "I11.9");
                Assert.True(((VCLibDataForm)form).DoSave(), string.Join("; ", messages));
                // "Добавить" under the movements of the stored admission: the movement's form, saved; "Удалить" of
                // its row, and "Добавить" again. The rows listed after each.
                var motions = Find<ListView>(form, "MotionListView");
                Action<string> click = link => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Find<LinkLabel>(form, link), new object[] { EventArgs.Empty });
                click("AddMotionLinkLabel");
                listed.Add(motions.Items.Count);
                motions.Items[0].Selected = true;
                click("DelMotionLinkLabel");
                listed.Add(motions.Items.Count);
                click("AddMotionLinkLabel");
                listed.Add(motions.Items.Count);
                Save((VCLibDataForm)form);
            },
            // The movement (prefilled with the admission's codes and bed profile) gets its division.
            [typeof(PriteTra.UI.Common.AutoDataForm)] = form =>
            {
                var division = All(form).OfType<DbcLinkBox>().Single(b => ((IDataControl)b).DataPath.ToString() == MOTION_IN_HOSPITAL.pDivisionObj);
                division.SelectedItem = division.Items.Cast<object>().Single(i => i.ToString() == "Хирургия");
                Button(form, "Сохранить");
                form.Close();
            },
        }, main =>
        {
            Run(main, "ISZL.AdmissionDoctorClientModule", "ТулбарДляДокторов", "Экстренная госпитализация");
            // The stored admission shows its diagnosis when opened again.
            StandardListForm.OpenDataForm(HOSPITALIZATION.GetInstance(admission.PrimaryKey), "hospitalDoctor", null);
            using (var form = Application.OpenForms.OfType<ISZL.Client.HospitalizationForm>().Single())
                Assert.Equal("Гипертензивная болезнь сердца", Find<LinkBox>(form, "MkbLinkBox").EnteredText);
        });

        Assert.Equal(new[] { 1, 0, 1 }, listed);
        var stored = HOSPITALIZATION.GetInstance(admission.PrimaryKey);
        Assert.Equal("Смирнова", stored.LAST_NAME.Value);
        Assert.Equal("01", stored.DIVISION.Value);
        Assert.Equal("4600011", stored.BRANCH.Value);
        Assert.Equal(5, stored.V020_STRUCTURE_BED.Value);
        Assert.Equal(112, stored.V002_PROFILE.Value);
        Assert.Equal("I11.9", stored.MKB.Value);
        Assert.Equal("Гипертензивная болезнь сердца", stored.Diagnosis.Value); // the code picked writes its name
        Assert.Equal("460001", ((BaseObject)stored.GetAttribute(HOSPITALIZATION.sipLpuMain)).PrimaryKey);
        Assert.Single(stored.MotionInHospitals.Cast<BaseObject>());
    }

    // The free-bed list leaves out the seeded record of the outpatient division (its filter: division terms not 3);
    // the MO's record opened from the list is edited and saved from the window, and listed with its new amount.
    [Fact]
    public void The_free_beds_user_edits_a_listed_record_and_saves_it_from_its_window()
    {
        var record = new Guid("5b000000-0000-0000-0000-000000000033");
        Session("freebeds", new Dictionary<Type, Action<Form>>(), main =>
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            Run(main, "ISZL.ChangeFreeBedsClientModule", "Справочники", "Информация о свободных койках");
            using (var list = Application.OpenForms.OfType<StandardListForm>().Single(f => !before.Contains(f)))
            {
                Assert.DoesNotContain(list.Objects, o => o.PrimaryKey.Equals(new Guid("5b000000-0000-0000-0000-000000000034")));
                var rows = list.Controls.OfType<ListView>().Single();
                rows.Items.Cast<ListViewItem>().Single(r => record.Equals(((BaseObject)r.Tag).PrimaryKey)).Selected = true;
                list.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Text == "Открыть").PerformClick();
                using (var form = Application.OpenForms.OfType<ISZL.Client.FreeBedsInformationForm>().Single())
                {
                    Find<Control>(form, "AmountISZLNumBox").Text = "9";
                    form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Text == "Сохранить").PerformClick();
                }
                // The list searched again when the form saved: its row shows the new amount.
                var row = rows.Items.Cast<ListViewItem>().Single(r => record.Equals(((BaseObject)r.Tag).PrimaryKey));
                Assert.Equal("9", row.SubItems[rows.Columns.Cast<ColumnHeader>().Single(c => c.Text == "AMOUNT").Index].Text);
            }
        });
        Assert.Equal(9, ((FREE_BEDS_INFORMATION)BaseObject.GetInstance(FREE_BEDS_INFORMATION.Description.Name, record)).AMOUNT.Value);
    }
}
