using System;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.UI;
using VCLib.Client;
using Xunit;

// The standard list's create (COMMAND_CREATE with the list's entity) and the delete command (COMMAND_DELETE), in the
// main window the Launcher starts.
[Collection("Zendezo")]
public class IszlListCreateDeleteTests
{
    [Fact]
    public void A_dictionary_lists_create_opens_a_new_theme_whose_save_the_list_then_shows()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("admin"))
        using (CloseDialogs())
        {
            // Forms open before the click are recorded so only the new ones are picked out below.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var item = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "ZENDEZO.CallCenterAdminClientModule");
            foreach (var name in new[] { "Справочники", "Справочник тем обращений граждан" })
                item = item.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == name);
            item.PerformClick();
            using (var list = Application.OpenForms.OfType<StandardListForm>().Single(f => !before.Contains(f)))
            {
                Tools(list).Single(t => t.Text == "Создать").PerformClick();
                // (This user's call-centre admin and base modules each open a form on the new theme.)
                var forms = Application.OpenForms.OfType<VCLibDataForm>().Where(f => !before.Contains(f)).ToList();
                // Only the first new form is edited and saved; the other just has to be closed.
                var theme = (ZENDEZO.Entities.APPEAL_THEME)forms[0].DataObjectAtPath;
                theme.Code.Value = "2";
                theme.Theme.Value = "Диспансеризация";
                // The values were set on the object, so the form is refreshed before saving to
                // show and save them.
                forms[0].RefreshData();
                Assert.True(forms[0].DoSave());
                Assert.Contains(list.Objects, o => o.PrimaryKey.Equals(theme.PrimaryKey));
                forms.ForEach(f => f.Close());
            }
        }
    }

    [Fact]
    public void The_local_admins_create_of_an_mo_opens_the_new_f003_mo_of_its_module_modally()
    {
        Starter.Scope = null;
        // Captured inside the tick handler, because the timer closes the modal form before
        // PerformClick returns.
        VCLibDataForm shown = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("localadmin"))
        using (var list = StandardListForm.Open(new StandardListFormParameters { Entity = F003_MO.Name }))
        using (var dialogs = new Timer { Interval = 200 })
        {
            // A WinForms Timer ticks inside the modal dialog's message loop too, so closing the
            // dialog here lets PerformClick return.
            dialogs.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.OfType<VCLibDataForm>().Where(f => f.Modal).ToList())
                {
                    shown = form;
                    form.Close();
                }
            };
            dialogs.Start();
            Tools(list).Single(t => t.Text == "Создать").PerformClick();
        }
        Assert.IsType<ISZL.Client.LpuMainForm>(shown);
        var mo = Assert.IsType<F003_MO>(shown.DataObjectAtPath);
        Assert.True(mo.IsNew && mo.Local.Value);
    }

    [Fact]
    public void The_violation_settings_create_opens_a_new_group_in_its_form_whose_save_the_list_shows()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("violsettings"))
        using (var dialogs = new Timer { Interval = 200 })
        {
            // The entities' list the link box opens: the row of ISZL.DISP_DIRECT is chosen (other dialogs are closed).
            dialogs.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Every modal dialog other than the entity list is closed unanswered.
                    if (!(dialog is StandardListForm pick))
                    {
                        dialog.Close();
                        continue;
                    }
                    // Every row is set, so only the ISZL.DISP_DIRECT row ends up selected.
                    foreach (ListViewItem row in pick.Controls.OfType<ListView>().Single().Items)
                        row.Selected = ((VCLib.Entities.ENTITIES)row.Tag).EntName.Value == "ISZL.DISP_DIRECT";
                    pick.Controls.OfType<Button>().Single(b => b.Text == "Выбрать").PerformClick();
                }
            };
            dialogs.Start();
            var before = Application.OpenForms.Cast<Form>().ToList();
            var item = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "ISZL.ViolationSettingsClientModule");
            foreach (var name in new[] { "Нарушения", "Настройка" })
                item = item.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == name);
            item.PerformClick();
            using (var list = Application.OpenForms.OfType<StandardListForm>().Single(f => !before.Contains(f)))
            {
                // The group's own form opens, not the viewer's form (its FormID names the View context).
                Tools(list).Single(t => t.Text == "Создать").PerformClick();
                using (var form = Application.OpenForms.OfType<ISZL.Client.ViolationsGroupSettingForm>().Single())
                {
                    // Controls are found by their data path. The Entities control's only button
                    // opens the entity list the timer answers.
                    var controls = All(form).OfType<IDataControl>().ToList();
                    ((TextBox)controls.Single(c => c.DataPath?.ToString() == "Name")).Text = "Госпитализации";
                    ((Control)controls.Single(c => c.DataPath?.ToString() == "Entities")).Controls.OfType<Button>().Single().PerformClick();
                    All(form).OfType<Button>().Single(b => b.Text == "Сохранить").PerformClick();
                }
                // The list searched the store again.
                var group = list.Objects.Cast<VIOLATIONS_GROUP_SETTING>().Single(g => g.Name.Value == "Госпитализации");
                Assert.Equal("ISZL.DISP_DIRECT", group.Entities.EntName.Value);
            }
        }
    }

    [Fact]
    public void Deleting_a_recommendation_from_its_list_removes_it_and_a_plan_with_a_selection_is_refused()
    {
        Starter.Scope = null;
        var recommendation = new Guid("5f200000-0000-0000-0000-000000000001");
        var plan = new Guid("30000000-0000-0000-0000-000000000011");
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("admin"))
        using (var list = StandardListForm.Open(new StandardListFormParameters { Entity = RECOMMENDATION.typeName, Context = "recommendationAdmin" }))
        using (CloseDialogs())
        {
            // Only the recommendation's row is selected, so the delete removes nothing else.
            foreach (ListViewItem row in list.Controls.OfType<ListView>().Single().Items)
                row.Selected = recommendation.Equals(((BaseObject)row.Tag).PrimaryKey);
            Tools(list).Single(t => t.Text == BaseObject.DeleteObjectCommandName).PerformClick();
            Assert.DoesNotContain(list.Objects, o => recommendation.Equals(o.PrimaryKey));

            // The delete command runs directly on the plan, outside any list.
            var delete = new VCLib.Common.Process("COMMAND_DELETE", BaseObject.GetInstance("ISZL.DICT_PLAN_PM", plan));
            var refused = Assert.Throws<VCLib.Exceptions.ClientInformationException>(() => delete.Run());
            Assert.Equal("Удаление запрещено из-за существующего отбора для данного плана профилактических мероприятий.", refused.Message);
            // The refused plan must still be in the store.
            Assert.Contains(new Query("ISZL.DICT_PLAN_PM").Run().Cast<BaseObject>(), o => plan.Equals(o.PrimaryKey));
        }
    }

    // Closes the message boxes a failing command shows, so that the test goes on to fail rather than wait.
    private static Timer CloseDialogs()
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
        timer.Start();
        return timer;
    }

    /// <summary>
    /// Visits depth-first, each control before its own children.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    /// <summary>
    /// The list must have exactly one tool strip; its buttons are found by their text.
    /// </summary>
    private static ToolStripItem[] Tools(StandardListForm list)
        => list.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().ToArray();
}
