using System;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using VCLib.Client;
using Xunit;
using RegisteredForms = VCLib.Client.UserInterface.MainForm;

// The ISZL client (ISZL.Client) in the client shell as the Launcher starts it: ISZL's main window, its menus per
// module of the signed-in user (the admin has ISZL's dictionaries), its about box and the forms it registers.
[Collection("Zendezo")]
public class IszlClientTests
{
    private static ToolStripMenuItem[] MenusOf(Client.FormMain shell)
        => shell.MainWindow.MainMenuStrip.Items.Cast<ToolStripMenuItem>().ToArray();

    [Fact]
    public void A_user_with_an_iszl_module_gets_its_menu()
    {
        Starter.Scope = null;
        using (var shell = new Client.FormMain())
        {
            Assert.Equal("ИСЗЛ | admin", shell.MainWindow.Text);
            var dictionaries = MenusOf(shell).Single(i => i.Text == "ISZL.DictionariesClientModule");
            Assert.NotEmpty(dictionaries.DropDownItems);
        }
    }

    [Fact]
    public void About_shows_the_about_box()
    {
        Starter.Scope = null;
        bool shown = false;
        using (var shell = new Client.FormMain())
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (var about in Application.OpenForms.OfType<ISZL.Client.fAboutForm>().ToList())
                {
                    shown = true;
                    about.Close();
                }
            };
            timer.Start();
            MenusOf(shell).Last().DropDownItems[0].PerformClick();
        }
        Assert.True(shown);
    }

    // The consultation dictionaries' forms save a stored entry again under its own name, and refuse a second entry
    // of that name with their error box.
    [Fact]
    public void A_consultation_entry_saves_under_its_own_name_and_a_second_one_of_that_name_is_refused()
    {
        Starter.Scope = null;
        var shown = new System.Collections.Generic.List<string>();
        using (new Client.FormMain())
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    shown.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            foreach (var (type, entity, name) in new[] {
                (typeof(ISZL.Client.ConsultationPurposesForm), "ISZL.CONSULTATION_PURPOSES", ISZL.Entities.CONSULTATION_PURPOSES.siaPURPOSE),
                (typeof(ISZL.Client.TypesOfConsultationsForm), "ISZL.TYPES_OF_CONSULTATIONS", ISZL.Entities.TYPES_OF_CONSULTATIONS.siaNAME) })
            {
                Func<BaseObject, bool> save = obj =>
                {
                    using (var form = (VCLibDataForm)Activator.CreateInstance(type))
                    {
                        form.DataObjectAtPath = obj;
                        form.RefreshData();
                        return form.DoSave();
                    }
                };
                var stored = BaseObject.GetInstance(entity, true);
                stored.SetAttribute(name, "Второе мнение");
                Assert.True(save(stored), entity);
                Assert.True(save(BaseObject.GetInstance(entity, stored.PrimaryKey)), entity);
                var second = BaseObject.GetInstance(entity, true);
                second.SetAttribute(name, "Второе мнение");
                Assert.False(save(second), entity);
            }
        }
        Assert.Equal(new[] { "Ошибка", "Ошибка" }, shown);
    }

    // Each on a stored object of its entity (the seed data holds one where a new one would need more), else a new one.
    [Fact]
    public void Each_registered_form_opens_on_an_object_of_its_entity_and_saves_it()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            foreach (var registered in RegisteredForms.Forms.Where(f => f.Schema == "ISZL"))
            {
                var obj = new Query(registered.Entity).Run().Cast<BaseObject>().FirstOrDefault() ?? BaseObject.GetInstance(registered.Entity, true);
                using (var form = (VCLibDataForm)Activator.CreateInstance(registered.Type))
                {
                    form.DataObjectAtPath = obj;
                    form.RefreshData();
                    Assert.True(form.DoSave(), registered.Name);
                }
                Assert.False(BaseObject.GetInstance(registered.Entity, obj.PrimaryKey).IsNew, registered.Name);
            }
        }
    }
}
