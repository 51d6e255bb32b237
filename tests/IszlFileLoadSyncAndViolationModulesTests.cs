/*
 * Drives the modules through real WinForms windows. AsUser opens the shell and the user's main
 * window and starts a timer that answers or closes modal dialogs; the test then runs, and every
 * extra form is disposed afterwards. Click, Opens and ClickOn find the forms and commands by their
 * texts, and a new form by comparing OpenForms before and after. The static SaveAs and Closed link
 * the timer to the tests: the export test sets SaveAs for one save dialog, and the sync test finds
 * its closed dialog in Closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;
using Xunit;

// ISZL's file-load, synchronisation and violations modules, each from the main window of its
// seeded user: its menu, its commands' lists, forms and processes.
[Collection("Zendezo")]
public class IszlFileLoadSyncAndViolationModulesTests
{
    /// <summary>
    /// Key("5f000000", 21) gives 5f000000-0000-0000-0000-000000000021. n must be 0 to 99: 100 makes
    /// the last group 13 digits and the Guid constructor throws.
    /// </summary>
    private static Guid Key(string prefix, int n) => new Guid(prefix + "-0000-0000-0000-0000000000" + n.ToString("00"));

    /// <summary>
    /// The path the timer types into a save dialog; while null, save dialogs are closed like any
    /// other.
    /// </summary>
    private static string SaveAs;

    // The dialogs the timer closed.
    private static readonly List<Form> Closed = new List<Form>();

    // The shell, then ISZL's main window of the seeded user; the forms the test opens are closed at the end.
    private static void AsUser(string login, Action<ISZL.Client.MainForm> test)
    {
        Starter.Scope = null;
        // A WinForms timer ticks through the message loop, which a modal dialog's own loop keeps
        // running; without it a click that opens a dialog would never return.
        using (new Client.FormMain())
        using (var dialogs = new Timer { Interval = 200 })
        {
            // Answers a save dialog with the path the test gives (SaveAs) and closes the other dialogs.
            dialogs.Tick += (s, e) =>
            {
                // The list is copied because closing a dialog changes Application.OpenForms while
                // it is iterated.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var save = All(box).OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                    // Closed is never cleared, so it gathers the dialogs of every test in this
                    // class.
                    if (save == null || SaveAs == null)
                    {
                        Closed.Add(box);
                        box.Close();
                        continue;
                    }
                    // The one combo box holding the proposed ".xml" name gets SaveAs; Single
                    // throws if there is not exactly one.
                    All(box).OfType<ComboBox>().Single(c => c.Text.EndsWith(".xml")).Text = SaveAs;
                    save.PerformClick();
                }
            };
            // Started before the main window, so dialogs raised while it loads are handled as
            // well.
            dialogs.Start();
            using (var main = ZendezoSetup.MainOf(login))
            {
                try
                {
                    test(main);
                }
                finally
                {
                    // Runs even when the test fails, so the next test in the collection starts
                    // without this one's forms; the main window is disposed by its using.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != main && !(f is Client.FormMain)).ToList())
                        form.Dispose();
                }
            }
        }
    }

    // Clicks the menu item at the path (the module's menu, its submenus, the command) and gives the form it opened.
    private static T Click<T>(ISZL.Client.MainForm main, params string[] path) where T : Form
    {
        // The forms open before the click: the one new form of type T is its result, and Single
        // throws if the click opened none or several. Menu texts must also be unique at each
        // level.
        var before = Application.OpenForms.Cast<Form>().ToList();
        var items = main.MainMenuStrip.Items;
        ToolStripMenuItem item = null;
        foreach (var text in path)
        {
            item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
            items = item.DropDownItems;
        }
        item.PerformClick();
        return Application.OpenForms.OfType<T>().Single(f => !before.Contains(f));
    }

    private static T Opens<T>(Action open) where T : Form
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        open();
        return Application.OpenForms.OfType<T>().Single(f => !before.Contains(f));
    }

    [Fact]
    public void AutoLoadFiles_lists_the_folder_queues_and_opens_one_in_its_form()
    {
        AsUser("autoload", main =>
        {
            var list = Click<StandardListForm>(main, "ISZL.AutoLoadFilesClientModule", "Модуль Администратора/Администрирование", "Настройки массовой загрузки файлов");
            // The list's Objects are the loaded entities, so the seeded row can be cast and its
            // attributes read.
            var queue = (FOLDER_QUEUE)list.Objects.Single(o => o.PrimaryKey.Equals(Key("5f000000", 21)));
            Assert.Equal("*.zip", queue.FileFilter.Value);
            Opens<ISZL.Client.FolderQueueForm>(() => StandardListForm.OpenDataForm(queue, null, list));
        });
    }

    [Fact]
    public void Synchronization_lists_the_servers_and_opens_one_in_its_form_as_a_dialog()
    {
        AsUser("sync", main =>
        {
            var list = Click<StandardListForm>(main, "ISZL.SynchronizationClientModule", "Синхронизация приложений", "Сервера синхронизации");
            var server = list.Objects.Single(o => o.PrimaryKey.Equals(Key("20000000", 1)));
            // The module asks for its form to be modal (ForceModal): it is a dialog.
            StandardListForm.OpenDataForm(server, null, list);
            // OpenDataForm returns only once the timer has closed the dialog, so the form is
            // looked for in Closed; Last takes the newest.
            var form = Closed.OfType<ISZL.Client.SyncServersForm>().Last();
            Assert.Same(server, ((PriteTra.UI.Common.IForm)form).Data);
        });
    }

    [Fact]
    public void SyncErrorsHandling_lists_packets_and_errors_and_retries_the_filtered_packets()
    {
        // The broker, connection and channel are opened before the user's window and outlive it,
        // so the answer the retry sends can be read back after the test body.
        using (TestBroker.Use())
        using (var connection = TestBroker.Connect())
        using (var channel = connection.CreateModel())
        AsUser("syncerrors", main =>
        {
            var packets = Click<StandardListForm>(main, "ISZL.SyncErrorsHandlingClientModule", "Синхронизация приложений", "Пакеты синхронизации");
            Assert.Contains(packets.Objects, p => p.PrimaryKey.Equals(Key("20000000", 21)));
            var errors = Click<StandardListForm>(main, "ISZL.SyncErrorsHandlingClientModule", "Синхронизация приложений", "Список ошибок по пакетам");
            Assert.Contains(errors.Objects, e => e.PrimaryKey.Equals(Key("5f000000", 22)));

            // The list's "retry the packet" command on the first packet, which gets its answer.
            var sent = new Query("ISZL.RABBIT_SEND_OBJECT").Run().Cast<BaseObject>().Select(o => o.PrimaryKey).ToList();
            // The keys of the send objects stored before the command tell the one it adds apart;
            // Assert.Single fails on none or more.
            ClickOn(packets, "Повторить обработку пакета", Key("20000000", 21));
            var answer = (RABBIT_SEND_OBJECT)Assert.Single(new Query("ISZL.RABBIT_SEND_OBJECT").Run().Cast<BaseObject>().Where(o => !sent.Contains(o.PrimaryKey)));
            Assert.Equal("mo-queue", answer.QueueName.Value);
            Assert.Equal("msg-11", answer.MessageID.Value);
            // The answer goes through the broker.
            Assert.Contains("Не известный тип пакета", Encoding.UTF8.GetString(IszlRabbitTests.Take(channel, "mo-queue", "msg-11").Body.ToArray()));
        });
    }

    [Fact]
    public void ViolationSettings_lists_the_groups_and_exports_one_to_a_file()
    {
        AsUser("violsettings", main =>
        {
            var list = Click<StandardListForm>(main, "ISZL.ViolationSettingsClientModule", "Нарушения", "Настройка");
            var group = list.Objects.Cast<VIOLATIONS_GROUP_SETTING>().Single(g => g.Name.Value == "Лечение ЗНО");

            // The group's "Выгрузить" command: the file asked for holds the group.
            SaveAs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".xml");
            // Deleting the file and clearing SaveAs in finally keeps later save dialogs closed
            // rather than answered.
            try
            {
                ClickOn(list, "Выгрузить", group.PrimaryKey);
                // Only the group element's opening, with its name and entities, is checked; the
                // rest of the file is not.
                Assert.Contains("<group name=\"Лечение ЗНО\" entity=\"ISZL.ONK_COMPLETE_TREATMEN_CASE\" violationEntity=\"ISZL.ONK_VIOLATION\"", System.IO.File.ReadAllText(SaveAs));
            }
            finally
            {
                System.IO.File.Delete(SaveAs);
                SaveAs = null;
            }
        });
    }

    [Fact]
    public void ViolationsViewer_opens_a_group_showing_its_objects_with_open_cases_and_accepts_one()
    {
        AsUser("violviewer", main =>
        {
            // The module's menu has a single submenu, whose items are the groups, in this order.
            var groups = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "ISZL.ViolationsViewerClientModule").DropDownItems.OfType<ToolStripMenuItem>().Single();
            Assert.Equal(new[] { "Лечение ЗНО", "Онкология" }, groups.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            var form = Click<ISZL.Client.ViolationCasesViewForm>(main, "ISZL.ViolationsViewerClientModule", "Нарушения", "Лечение ЗНО");
            // The violation's radio: the objects with an open case of the violation, and the selected one's cases.
            form.Controls.Find("violationsFlowLayoutPanel", true).Single().Controls.OfType<RadioButton>().Single(r => r.Text == "Случай перезаписан").PerformClick();
            var mains = ListOf(form, "mainObjectsStandardListForm");
            var item = Assert.Single(mains.Items.Cast<ListViewItem>());
            Assert.Equal(Key("30000000", 15), ((BaseObject)item.Tag).PrimaryKey);

            // Selecting the object fills the cases list with its cases of the chosen violation.
            item.Selected = true;
            Assert.Equal(new object[] { Key("30000000", 23) }, ListOf(form, "violationCasesStandardListForm").Items.Cast<ListViewItem>().Select(i => ((BaseObject)i.Tag).PrimaryKey));
            ((Button)form.Controls.Find("acceptSelectedMainsButton", true).Single()).PerformClick();
            // Read back by key, the case's state is now 2; the accepted object drops out of the
            // list and its cases with it.
            Assert.Equal(2, ((ONK_VIOLATION_CASE)BaseObject.GetInstance("ISZL.ONK_VIOLATION_CASE", Key("30000000", 23))).CaseState.Value);
            Assert.Empty(mains.Items);
            Assert.Empty(ListOf(form, "violationCasesStandardListForm").Items);
        });
    }

    // Selects the list's objects of the keys and clicks the command its tool strip offers for them.
    private static void ClickOn(StandardListForm list, string command, params object[] keys)
    {
        // Only the items of the given keys end up selected; any other item is deselected.
        foreach (ListViewItem item in list.Controls.OfType<ListView>().Single().Items)
            item.Selected = keys.Contains(((BaseObject)item.Tag).PrimaryKey);
        // The command is found by its text in the list's only tool strip.
        list.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == command).PerformClick();
    }

    /// <summary>
    /// Depth-first: each child comes before its own descendants.
    /// </summary>
    private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    /// <summary>
    /// Finds the named control anywhere in the form and gives the one ListView inside it.
    /// </summary>
    private static ListView ListOf(Form form, string name)
        => form.Controls.Find(name, true).Single().Controls.OfType<ListView>().Single();
}
