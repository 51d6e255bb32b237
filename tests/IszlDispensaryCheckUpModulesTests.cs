/*
 * Drives the dispensary check-up modules for their seeded users: the menus each module adds, the
 * objects its lists select, and the records added by processes and commands on a seeded direction.
 * MenuFor opens the user's main window and returns the module's menu, CommandsOf rebuilds a
 * module's commands through ModuleOf, and Flatten walks them at every depth. Processes that show
 * modal windows run inside two timers. SaveModalForms fills, saves and closes data forms, while
 * AnswerMessages presses the first button of every other modal form, so each modal window is
 * handled by one timer only.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Common.UI;
using Xunit;

// The dispensary check-up modules for their seeded users, through the client shell and ISZL's main window.
[Collection("Zendezo")]
public class IszlDispensaryCheckUpModulesTests
{
    private static readonly Guid Direction = new Guid("5c000000-0000-0000-0000-000000000071");

    // ISZL's main window for the seeded user; the user's module's menu.
    private static ToolStripMenuItem MenuFor(string login, string module, out ISZL.Client.MainForm main)
    {
        // The caller takes ownership of the returned window through main and disposes it.
        main = ZendezoSetup.MainOf(login);
        return main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == module);
    }

    // The module's commands for its signed-in user, with its seeded features.
    private static CommandCollection CommandsOf(string module)
    {
        var commands = new CommandCollection();
        ModuleOf(module).InitializeModule(commands, VCLib.Entities.BASE_FEATURE_SETTINGS.FeaturesOf(module));
        return commands;
    }

    private static ToolStripMenuItem Item(ToolStripMenuItem menu, params string[] path)
    {
        foreach (var text in path)
            menu = menu.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == text);
        return menu;
    }

    // Fills (as the user would), saves and closes the data form shown modally (the form a process opens for a new
    // object).
    private static Timer SaveModalForms(Action<BaseObject> fill = null)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // The callback sets values on the bound object before RefreshData and DoSave, and
            // closing the form lets the process that showed it go on.
            foreach (var data in Application.OpenForms.OfType<VCLib.Client.VCLibDataForm>().Where(f => f.Modal && f.Visible).ToList())
            {
                fill?.Invoke(data.DataObjectAtPath);
                data.RefreshData();
                data.DoSave();
                data.Close();
            }
        };
        timer.Start();
        return timer;
    }

    // Answers a message box with its first button.
    private static Timer AnswerMessages()
    {
        var timer = new Timer { Interval = 150 };
        timer.Tick += (s, e) =>
        {
            // Data forms are excluded, so this timer never presses a button on a form that
            // SaveModalForms is about to save.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is VCLib.Client.VCLibDataForm)).ToList())
            {
                box.Controls.OfType<Button>().First().PerformClick();
            }
        };
        timer.Start();
        return timer;
    }

    /// <summary>
    /// Matches the module by its key's string form; Single fails unless exactly one component has
    /// that key.
    /// </summary>
    private static VCLib.Client.ClientModuleBase ModuleOf(string module)
        => (VCLib.Client.ClientModuleBase)Starter.CurrentStarter.ComponentsOf(typeof(VCLib.Client.ClientModuleBase)).Single(i => i.Key.ToString() == module).Component;

    [Fact]
    public void DispBase_lists_for_an_mo_user_only_the_insured_attached_to_its_mo()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            var menu = MenuFor("dispbase", "ISZL.DispBaseClientModule", out var main);
            using (main)
            {
                Assert.Equal(new[] { "Подлежащие", "Информирования", "Факты прохождения" },
                    Item(menu, "Профмероприятия").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // The service submenu must hold six items; their captions are not checked.
                Assert.Equal(6, Item(menu, "Модуль Администратора", "Сервис", "Профмероприятие").DropDownItems.Count);
            }
            var manual = CommandsOf("ISZL.DispBaseClientModule").Collections.SelectMany(Flatten).Single(c => c.Name == "Сформировать направления");
            // The command's process carries the list parameters as its Object.
            var listed = PriteTra.UI.StandardListForm.Select((StandardListFormParameters)manual.Process.Object);
            // Every insured listed is attached to the user's MO (the seed holds one of the other MO too).
            var mos = listed.Select(i => (i.GetAttribute(new PriteTra.Expression.Path(INSURED.sipActualMoAttachment, MO_ATTACHMENT.sipMo)) as BaseObject)?.PrimaryKey).ToList();
            // A null key stands for an insured without an actual MO attachment and fails the
            // comparison below; without NotEmpty, Assert.All would pass on an empty list.
            Assert.NotEmpty(mos);
            Assert.All(mos, mo => Assert.Equal(new System.Guid("30000000-0000-0000-0000-000000000001"), mo));
        }
    }

    /// <summary>
    /// Yields the collection's own commands first, then recursively those of every nested
    /// collection.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<ProcessCommand> Flatten(CommandCollection collection)
        => collection.Select(e => e.Command).Concat(collection.Collections.SelectMany(Flatten));

    [Fact]
    public void DispDoctor_adds_a_status_to_a_direction()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            // It adds no commands of its own; its process runs on a direction.
            Assert.Empty(MenuFor("dispdoctor", "ISZL.DispDoctorClientModule", out var main).DropDownItems);
            // Only the menu is checked, so the window is disposed before the process runs.
            main.Dispose();
            using (AnswerMessages())
            using (SaveModalForms(status => ((DISP_DIRECT_STATUS)status).Status.Value = DISP_DIRECT_STATUS._Status._1))
                new VCLib.Common.Process("AddStatus", BaseObject.GetInstance(DISP_DIRECT.EntityFullNameStatic, Direction)).Run();
            // Single over the whole store: the only status must be the one AddStatus made, on the
            // seeded direction and with status _1.
            var status = new Query("ISZL.DISP_DIRECT_STATUS").Run().Cast<DISP_DIRECT_STATUS>().Single();
            Assert.Equal(Direction, ((DISP_DIRECT)status.DispDirect).DispDirectID.Value);
            Assert.Equal(DISP_DIRECT_STATUS._Status._1, status.Status.Value);
        }
    }

    [Fact]
    public void DispFond_lists_the_check_up_types_and_offers_closing_the_cases()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            var menu = MenuFor("dispfond", "ISZL.DispFondClientModule", out var main);
            using (main)
            {
                // Item is called only for its Single checks, so both paths must exist.
                Item(menu, "Модуль Администратора", "Сервис", "Профмероприятие", "Закрыть случаи ПМ");
                Item(menu, "Справочники", "Классификатор типов ПМ");
            }
            var types = CommandsOf("ISZL.DispFondClientModule").Collections.SelectMany(Flatten).Single(c => c.Name == "Классификатор типов ПМ");
            // Exactly these two type codes must appear, in list order.
            Assert.Equal(new[] { "ДВ4", "ДВ5" }, PriteTra.UI.StandardListForm.Select(types.ListParameters).Cast<V016_DISPT>().Select(t => t.IDDT.Value));
        }
    }

    [Fact]
    public void DispSmo_adds_an_information_record_of_the_users_smo_to_a_direction()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            // It adds no commands of its own; a direction's commands get its two.
            Assert.Empty(MenuFor("dispsmo", "ISZL.DispSmoClientModule", out var main).DropDownItems);
            main.Dispose();
            var direction = BaseObject.GetInstance(DISP_DIRECT.EntityFullNameStatic, Direction);
            // A fresh collection, filled by the module's DefineCommands for the direction with
            // prof_smo and an object request.
            var commands = new CommandCollection();
            ((PriteTra.ICommandsProvider)ModuleOf("ISZL.DispSmoClientModule")).DefineCommands(commands, direction, "prof_smo", PriteTra.CommandsRequestType.Object);
            using (AnswerMessages())
            using (SaveModalForms())
                commands.Select(e => e.Command).Single(c => c.Name == "Добавить информирование").Execute(direction);
            // Equals copes with a null DispDirect, whose null key never equals the direction's
            // key.
            var info = new Query("ISZL.DISP_DIRECT_INFO").Run().Cast<DISP_DIRECT_INFO>().Single(i => Equals(i.DispDirect?.PrimaryKey, Direction));
            // The new record takes the SMO of the signed-in user.
            Assert.Equal("СМО", info.Smo.Name.Value);
        }
    }

    [Fact]
    public void The_insured_card_opens_for_an_mo_user_only_for_a_person_attached_to_its_mo()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            // Only the sign-in is needed here; no main window is opened.
            ZendezoSetup.SignIn("dispdoctor");
            var other = BaseObject.GetInstance("ISZL.INSURED", new Guid("5c000000-0000-0000-0000-000000000042"));
            var refused = Assert.Throws<VCLib.Exceptions.ClientInformationException>(() => VCLib.Processes.UI.OpenFormProcess.Create(other).Run());
            // The text is compared exactly, including its \r\n line break.
            Assert.Equal("Застрахованный прикреплён к другой организации.\r\nПросмотр карты запрещён", refused.Message);

            // The card of one attached to the user's MO opens.
            VCLib.Processes.UI.OpenFormProcess.Create(BaseObject.GetInstance("ISZL.INSURED", new Guid("5c000000-0000-0000-0000-000000000041"))).Run();
            // Exactly one insured card may be open; the using block closes and disposes it.
            using (var card = Application.OpenForms.OfType<ISZL.Client.InsuredForm>().Single())
                card.Close();
        }
    }
}
