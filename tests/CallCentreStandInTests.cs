using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using VCLib.Common;
using Xunit;
using APPEAL = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER;

// Issue 18: the call centre's new appeal from the main window, and jobs that the stand-in's order of steps
// kept from running as the project's code is written.
[Collection("Zendezo")]
public class CallCentreStandInTests
{
    private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    private static ToolStripMenuItem Menu(Form main, string module, params string[] path)
    {
        var item = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == module);
        foreach (var name in path)
            item = item.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == name);
        return item;
    }

    [Fact]
    public void The_operator_finds_an_insured_and_saves_a_new_appeal_for_them_with_the_funds_number()
    {
        Starter.Scope = null;
        APPEAL saved = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("operator"))
        using (var dialogs = new Timer { Interval = 200 })
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            Menu(main, "ZENDEZO.CallCenterBaseClientModule", "ТулбарДляДокторов", "Колл-центр").PerformClick();
            var find = Assert.IsType<ISZL.Client.FindInsuredForm>(Application.OpenForms.Cast<Form>().Except(before).Single());
            var text = All(find).OfType<ISZL.Client.CustomControls.SearchInsuredTextBox>().Single();
            var search = All(find).OfType<Button>().Single(b => b.Text == "Найти");
            var appeals = All(find).OfType<PriteTra.UI.DbcListView>().Single();

            text.Text = "Никитин";
            search.PerformClick();
            Assert.Null(find.DataObject);
            text.Text = "Смирнова А";
            search.PerformClick();
            Assert.Equal(new Guid("30000000-0000-0000-0000-000000000014"), find.DataObject.PrimaryKey);
            Assert.Equal("46_260103_11", ((APPEAL)Assert.Single(appeals.Items.Cast<ListViewItem>()).Tag).Number.Value);
            search.PerformClick(); // the text was cleared: an empty search keeps the person found
            Assert.Equal(new Guid("30000000-0000-0000-0000-000000000014"), find.DataObject.PrimaryKey);

            // The new appeal's form (a dialog): the person in question is the applicant; saved, then closed.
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
                saved.Theme = ZENDEZO.Entities.APPEAL_THEME.GetInstance(new Guid("0d000000-0000-0000-0000-000000000001"));
                ((TextBox)form.Controls.Find("TextDbcTextBox", true).Single()).Text = "Как заменить полис?";
                ((CheckBox)form.Controls.Find("MatchesDbcCheckBox", true).Single()).Checked = true;
                var save = All(form).OfType<Button>().Single(b => b.Text == "Сохранить");
                form.BeginInvoke(new Action(save.PerformClick));
            };
            dialogs.Start();
            All(find).OfType<Button>().Single(b => b.Text == "Новое обращение").PerformClick();
            find.Dispose();
        }
        Assert.False(saved.IsNew);
        Assert.StartsWith("46_", ZendezoSeed.Read(saved.AppealToCallCenterID.Value).Number.Value);
    }
}
