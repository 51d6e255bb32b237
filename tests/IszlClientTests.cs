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
