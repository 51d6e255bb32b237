/*
 * Signs in each seeded user through ZendezoSetup.MainOf inside a Client.FormMain shell and checks
 * the menu that user's module adds to the main window. Each test then runs one command through the
 * module's own command collection or through a Process. Menu walks the main menu by caption,
 * Commands rebuilds a module's commands outside the menu, Listed runs a command's list and Opened
 * reports the forms a process leaves open. Modal boxes are handled by WinForms timers, whose ticks
 * still arrive while a modal loop blocks the test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using VCLib.Client;
using VCLib.Common;
using Xunit;
using RegisteredForms = VCLib.Client.UserInterface.MainForm;

// ISZL's call-centre, local administration, lists, dictionaries and supervisor client modules and its command UI
// handler, each for its seeded user: the module loads in the main window, its commands appear, and one command
// (a list, a process) gives its result.
[Collection("Zendezo")]
public class IszlCallCentreAndAdministrationModulesTests
{
    private static ToolStripMenuItem Menu(Form main, string module, params string[] path)
    {
        // Single fails the test when a caption is missing or repeated at any level, and Cast
        // throws if a level holds an item, such as a separator, that is not a ToolStripMenuItem.
        var item = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == module);
        foreach (var name in path)
            item = item.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == name);
        return item;
    }

    // The module's commands as its InitializeModule adds them for the signed-in user.
    private static CommandCollection Commands(string schema, string module)
    {
        // Builds a fresh collection rather than reading the menu, so the result depends only on
        // InitializeModule and the features stored under the key's string form.
        var key = new ComponentKey(schema, module);
        var commands = new CommandCollection();
        ((ClientModuleBase)Starter.CurrentStarter.GetComponentInfo(key).Component).InitializeModule(commands, VCLib.Entities.BASE_FEATURE_SETTINGS.FeaturesOf(key.ToString()));
        return commands;
    }

    /// <summary>
    /// Looks the command up by name in the top level of the collection and returns the objects
    /// selected through its ListParameters.
    /// </summary>
    private static List<BaseObject> Listed(CommandCollection commands, string name)
        => PriteTra.UI.StandardListForm.Select(commands[name].Command.ListParameters);

    // Runs the process and gives the forms it opened (closing them).
    private static List<Form> Opened(Process process)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        process.Run();
        // The difference between the open-form lists taken before and after Run leaves only the
        // forms the process opened; closing them keeps Application.OpenForms as it was for the
        // next check.
        var opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
        opened.ForEach(f => f.Close());
        return opened;
    }

    [Fact]
    public void The_call_centre_admin_gets_the_dictionaries_and_opens_an_iszl_insurance_agent_in_its_form()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("ccadmin"))
        {
            Assert.NotEmpty(Menu(main, "ZENDEZO.CallCenterAdminClientModule", "Справочники").DropDownItems);
            var agent = BaseObject.GetInstance("ISZL.DICT_INSURANCE_AGENT", true);
            // Single requires the process to open exactly one form, and Assert.Same checks that
            // the form holds the very instance passed in.
            var form = Assert.IsType<ISZL.Client.DictInsuranceAgentForm>(Opened(new Process("COMMAND_OPEN_FORM", agent)).Single());
            Assert.Same(agent, form.DataObjectAtPath);
        }
    }

    [Fact]
    public void An_smo_call_centre_operator_gets_the_appeals_a_user_of_the_smo_dealt_with()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("smooperator"))
        {
            Assert.NotEmpty(Menu(main, "ZENDEZO.CallCenterBaseClientModule", "Журнал обращений").DropDownItems);
            // The journal is a nested collection found by its caption; exactly one appeal must be
            // listed, and it is identified by its Number attribute.
            var journal = Commands("ZENDEZO", "CallCenterBaseClientModule").Collections.Single(c => c.Name == "Журнал обращений");
            Assert.Equal("46_260102_51", Assert.Single(Listed(journal, "Обращения")).GetAttributeAsString(new PriteTra.Expression.StepString("Number")));
        }
    }

    [Fact]
    public void The_call_centre_module_refuses_a_user_without_a_call_centre_employee()
    {
        Starter.Scope = null;
        var captions = new List<string>();
        using (new Client.FormMain())
        using (var timer = new Timer { Interval = 200 })
        {
            // Ticks every 200 ms while MainOf is busy, records each modal box's caption and
            // presses its first button so that module loading can go on.
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    captions.Add(box.Text);
                    box.Controls.OfType<Button>().First().PerformClick();
                }
            };
            timer.Start();
            // Without a call-centre employee the module still gets its top-level menu, but that
            // menu stays empty.
            using (var main = ZendezoSetup.MainOf("ccnoagent"))
                Assert.Empty(Menu(main, "ZENDEZO.CallCenterBaseClientModule").DropDownItems);
        }
        // The comparison is exact: the caption's leading space belongs to it, and a second box
        // would add a second entry.
        Assert.Equal(new[] { " Модуль колл-центра не доступен!" }, captions);
    }

    [Fact]
    public void The_local_admin_of_an_mo_gets_its_passport_and_its_attached_population()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("localadmin"))
        {
            Assert.NotEmpty(Menu(main, "ISZL.LocalAdminClientModule", "Паспорт МО").DropDownItems);
            var attached = Listed(Commands("ISZL", "LocalAdminClientModule"), "Прикрепленное население");
            // The insured attached to the MO is listed (other blocks seed more of them), the one attached nowhere is not.
            var keys = attached.Select(i => i.PrimaryKey).ToList();
            Assert.Contains(new System.Guid("30000000-0000-0000-0000-000000000014"), keys);
            Assert.DoesNotContain(new System.Guid("5a000000-0000-0000-0000-000000000021"), keys);
        }
    }

    // The list of the user's group, not the one of no group.
    [Fact]
    public void A_user_of_a_lists_group_gets_its_list_in_the_folder_of_its_name()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("lists"))
        {
            // Only one entry may sit in the МКБ folder.
            Assert.Single(Menu(main, "ISZL.ListsClientModule", "МКБ").DropDownItems);
            // The slash is part of a single caption, because Menu splits nothing; that item must
            // hold exactly two entries.
            Assert.Equal(2, Menu(main, "ISZL.ListsClientModule", "Модуль Администратора/Администрирование").DropDownItems.Count);
            var codes = Listed(Commands("ISZL", "ListsClientModule").Collections.Single(c => c.Name == "МКБ"), "Коды МКБ");
            Assert.Contains(codes, o => o.GetAttributeAsString(new PriteTra.Expression.StepString("MCBCode")) == "J45");
        }
    }

    [Fact]
    public void The_dictionaries_list_only_the_active_smos()
    {
        Starter.Scope = null;
        using (var shell = new Client.FormMain())
        {
            // Uses the shell's own MainWindow instead of opening one for a seeded user.
            Assert.NotEmpty(Menu(shell.MainWindow, "ISZL.DictionariesClientModule", "Справочники").DropDownItems);
            var dictionaries = Commands("ISZL", "DictionariesClientModule").Collections.Single(c => c.Name == "Справочники");
            // Reads the SMO codes of the listed objects: 46002 must appear and 46003 must not.
            var smos = Listed(dictionaries, "F002-Единый реестр страховых медицинских организаций").Select(o => o.GetAttributeAsString(new PriteTra.Expression.StepString("SMOCOD"))).ToList();
            Assert.Contains("46002", smos);
            Assert.DoesNotContain("46003", smos);
        }
    }

    [Fact]
    public void The_supervisor_opens_a_user_in_the_user_form_modally()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("supervisor"))
        {
            // The supervisor module adds an empty menu, so the user form is reached through a
            // COMMAND_OPEN_FORM process instead.
            Assert.Empty(Menu(main, "ISZL.SupervisorClientModule").DropDownItems);
            var user = VCLib.Entities.BASE_USERS.FindByLogin("lists");
            var open = new Process("COMMAND_OPEN_FORM", user);
            var shown = new List<Form>();
            using (var dialogs = new Timer { Interval = 200 })
            {
                // Run blocks while the user form is shown modally; this tick records and closes
                // that form, which lets Run return.
                dialogs.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { shown.Add(f); f.Close(); });
                dialogs.Start();
                open.Run();
            }
            // Exactly one modal form may have appeared, and it must be bound to the same user
            // instance.
            var form = Assert.IsType<ISZL.Client.UserForm>(shown.Single());
            Assert.Same(user, form.DataObjectAtPath);
        }
    }

    [Fact]
    public void The_command_handler_opens_the_mkb_list_as_its_tree_and_the_main_window_registers_the_stored_custom_forms()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("lists"))
        {
            Assert.Contains(RegisteredForms.Forms, f => f.Name == "Протокол осмотра" && f.Type == typeof(ISZL.Client.CustomForm));
            var before = Application.OpenForms.Cast<Form>().ToList();
            Menu(main, "ISZL.ListsClientModule", "МКБ", "Коды МКБ").PerformClick();
            // Clicking the item must open exactly one new window, which is disposed when this
            // block ends.
            using (var window = Application.OpenForms.Cast<Form>().Except(before).Single())
            {
                var tree = Assert.IsType<PriteTra.UI.MKBTreeListControl>(window.Controls.Cast<Control>().Single());
                // The children of the first root node, each cut at its first space, must be
                // exactly these codes in this order.
                Assert.Equal(new[] { "I11.9", "J45" }, tree.TreeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));
            }
        }
    }
}
