using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.UI;
using VCLib.Client;
using Xunit;

// The window in which the stand-in shows a data form (its save), the link boxes bound to a link, and the
// controls a form removes from its connected ones, through the forms of the modules that open them.
[Collection("Zendezo")]
public class DataFormWindowTests
{
    private static IEnumerable<Control> All(Control c) => CallCentreStandInTests.All(c);

    private static ToolStripMenuItem Menu(Form main, string module, params string[] path) => CallCentreStandInTests.Menu(main, module, path);

    private static ToolStripItem Tool(Form form, string text)
        => form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Text == text);

    // "Создать" of the free-bed list opens FreeBedsInformationForm, which has no save of its own: its bed profile
    // box (bound to the link, no entity set) opens the bed rows' list to pick from, and the window's "Сохранить"
    // stores the record, which the list then shows.
    [Fact]
    public void A_free_bed_record_created_from_its_list_takes_a_profile_from_its_box_and_is_saved_from_the_window()
    {
        Starter.Scope = null;
        var profile = new Guid("30000000-0000-0000-0000-000000000004");
        FREE_BEDS_INFORMATION created = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("freebeds"))
        using (var dialogs = new Timer { Interval = 200 })
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            Menu(main, "ISZL.ChangeFreeBedsClientModule", "Справочники", "Информация о свободных койках").PerformClick();
            using (var list = Application.OpenForms.OfType<StandardListForm>().Single(f => !before.Contains(f)))
            {
                // The profile box's list (a dialog): the profile's row is chosen. An error box is closed (the test fails on).
                dialogs.Tick += (s, e) =>
                {
                    Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Text == "Ошибка").ToList().ForEach(f => f.Close());
                    var choose = Application.OpenForms.OfType<StandardListForm>().SingleOrDefault(f => f.Modal);
                    if (choose == null)
                        return;
                    foreach (ListViewItem row in All(choose).OfType<ListView>().Single().Items)
                        row.Selected = profile.Equals(((BaseObject)row.Tag).PrimaryKey);
                    All(choose).OfType<Button>().Single(b => b.Text == "Выбрать").PerformClick();
                };
                dialogs.Start();
                Tool(list, "Создать").PerformClick();
                var form = Application.OpenForms.OfType<ISZL.Client.FreeBedsInformationForm>().Single();
                created = (FREE_BEDS_INFORMATION)form.DataObjectAtPath;
                var box = (LinkBox)form.Controls.Find("AmountBedVCLibLinkBox", true).Single();
                box.Controls.OfType<Button>().Single().PerformClick();
                ((Control)form.Controls.Find("AmountISZLNumBox", true).Single()).Text = "7";
                Tool(form, "Сохранить").PerformClick();
                Assert.Contains(list.Objects, o => o.PrimaryKey.Equals(created.PrimaryKey));
                form.Close();
            }
        }
        var stored = (FREE_BEDS_INFORMATION)BaseObject.GetInstance(FREE_BEDS_INFORMATION.Description.Name, created.PrimaryKey);
        Assert.Equal(7, stored.AMOUNT.Value);
        Assert.Equal(profile, stored.AmountBed.PrimaryKey);
    }

    // The doctor's "Создать направление" opens the insured search; an INSURED found unbinds the policy boxes (the form
    // removes them from its connected controls), so the search shows the person and no error about a policy path.
    [Fact]
    public void The_referral_search_shows_a_found_insured_without_reading_the_policy_boxes_it_unbinds()
    {
        Starter.Scope = null;
        var errors = new List<string>();
        ISZL.Client.FindInsuredForRefferalForm find = null;
        string lastName = null, number = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("hospdoctor"))
        using (var dialogs = new Timer { Interval = 200 })
        {
            dialogs.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Text == "Ошибка").ToList())
                {
                    errors.Add(All(box).Select(c => c.Text).FirstOrDefault(t => t.Contains("attribute")) ?? box.Text);
                    box.Close();
                }
                var form = Application.OpenForms.OfType<ISZL.Client.FindInsuredForRefferalForm>().SingleOrDefault();
                if (form == null || find != null)
                    return;
                find = form;
                form.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        All(form).OfType<ISZL.Client.CustomControls.SearchInsuredTextBox>().Single().Text = "Смирнова";
                        ((Button)form.Controls.Find("FindButton", true).Single()).PerformClick();
                        lastName = form.Controls.Find("LastNameDbcTextBox", true).Single().Text;
                        number = form.Controls.Find("PolisNumberDbcTextBox", true).Single().Text;
                    }
                    catch (Exception ex)
                    {
                        errors.Add(ex.Message);
                    }
                    finally
                    {
                        form.Close();
                    }
                }));
            };
            dialogs.Start();
            Menu(main, "ISZL.DoctorClientModule", "ТулбарДляДокторов", "Создать направление").PerformClick();
        }
        Assert.Empty(errors);
        Assert.Equal("Смирнова", lastName);
        Assert.Equal("", number);
    }
}
