/*
 * Each test drives the call-centre client as a user would. It first signs a user in through
 * ZendezoSetup, or clears Starter.Scope and builds Client.FormMain. It then works the modules,
 * menus and data forms, and reads the stored appeal back through ZendezoSeed.Read to check what
 * was written. AnswerDialogs starts a WinForms timer that answers the modal boxes the forms raise.
 * The file that timer gives the document choice comes from the shared static field picked, so a
 * test sets picked before it triggers the choice. The tests share the collection name Zendezo with
 * the server tests, so xUnit runs them one after another.
 */
using System.Collections;
using System.Linq;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.UI;
using VCLib.Client;
using Xunit;
using ZENDEZO.Client;
using ZENDEZO.Entities;
using AppealStatus = ZENDEZO.Entities.Enums.APPEAL_STATUS;

// The ZENDEZO client (ZENDEZO.Client) on the stand-in platform: its named statuses agree with the numbers the
// server and the forms compare, the signed-in user's roles give the client modules, the modules' list commands
// list the store's objects, and a data form's bound controls show and write the object's fields.
[Collection("Zendezo")]
public class ZendezoClientTests
{
    [Fact]
    public void Named_statuses_are_the_numbers_the_server_and_forms_compare()
    {
        // Close and Operating are compared by value with CLOSED and PROCESSED of the shared status
        // enum, because the forms and the server compare the same stored integer.
        Assert.Equal((int)AppealStatus.CLOSED, (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Close);
        Assert.Equal((int)AppealStatus.PROCESSED, (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Operating);
        // Redirect types 0 to 3 map, in that order, to OnSecondLevelTfoms, OnShippingTfomsSmo,
        // OnSecondLevelSmo and OnThirdLevelSmo; a change to either side breaks the match.
        Assert.Equal((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnSecondLevelTfoms, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(0));
        Assert.Equal((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnShippingTfomsSmo, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(1));
        Assert.Equal((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnSecondLevelSmo, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(2));
        Assert.Equal((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnThirdLevelSmo, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(3));
        // ToBeReworked is pinned to the literal 11, so renumbering that enum fails here.
        Assert.Equal(11, (int)APPEAL_STATUSES.StatusAppealStatuses.ToBeReworked);
        // The seeded type "Жалоба" has the theme mask 2.
        Assert.Equal(2, 1 << (int)APPEAL_THEME.EnumChoiceType.Жалоба);
    }

    [Fact]
    public void The_users_roles_give_the_client_modules()
    {
        // Signed in as admin, the admin and base modules load and the first-level SMO operator
        // module does not.
        ZendezoSetup.Start("admin");
        Assert.True(CallCenterAdminClientModule.IsLoaded());
        Assert.True(CallCenterBaseClientModule.IsLoaded());
        Assert.False(CallCenterSmoFirstLevelOperatorClientModule.IsLoaded());
        // SignIn switches user without a new Start, and IsLoaded follows the new user's roles: the
        // admin module goes and the operator module comes.
        ZendezoSetup.SignIn("smo");
        Assert.False(CallCenterAdminClientModule.IsLoaded());
        Assert.True(CallCenterSmoFirstLevelOperatorClientModule.IsLoaded());
    }

    [Fact]
    public void The_admins_list_commands_list_the_stores_objects()
    {
        ZendezoSetup.Start("admin");
        var commands = new CommandCollection();
        // InitializeModule fills the empty CommandCollection with the module's command groups; the
        // Hashtable passed is empty.
        new CallCenterAdminClientModule().InitializeModule(commands, new Hashtable());
        var dictionaries = commands.Collections.Single(c => c.Name == "Справочники");
        // From the Справочники group, the entry whose list parameters name the APPEAL_THEME entity
        // is taken; First fails if no such entry exists.
        var themes = dictionaries.Select(e => e.Command.ListParameters).First(p => p.Entity == "ZENDEZO.APPEAL_THEME");
        // Select runs that list against the store, and Single requires exactly one theme there,
        // with the text Полис ОМС.
        Assert.Equal("Полис ОМС", StandardListForm.Select(themes).Cast<APPEAL_THEME>().Single().Theme.Value);
    }

    [Fact]
    public void The_appeal_type_form_edits_and_saves_a_type()
    {
        ZendezoSetup.Start("admin");
        var type = ZendezoSetup.SaveType("Обращение", 1);
        // The form gets the type freshly loaded by its key, and RefreshData fills the bound
        // controls before the test reads one.
        using (var form = new AppealTypeForm { DataObjectAtPath = APPEAL_TYPE.GetInstance(type.PrimaryKey) })
        {
            form.RefreshData();
            // Find searches the whole control tree, and Single fails if the control is renamed or
            // appears twice.
            var name = (DbcTextBox)form.Controls.Find("NameDbcTextBox", true).Single();
            Assert.Equal("Обращение", name.Text);
            name.Text = "Обращение гражданина";
            // The new Text goes through the binding to the type's Name; DoSave returns true when
            // the save went through.
            Assert.True(form.DoSave());
        }
        // The type is loaded again by key after the form is disposed, so the assertion checks the
        // stored name rather than the form's copy.
        Assert.Equal("Обращение гражданина", APPEAL_TYPE.GetInstance(type.PrimaryKey).Name.Value);
    }

    [Fact]
    public void The_main_window_shows_the_users_modules_with_their_commands_and_features()
    {
        // Starter.Scope is cleared before the shell is built; the web-scope server test sets a
        // scope with BeginScope and also resets it to null.
        PriteTra.Common.Starter.Scope = null;
        using (var shell = new Client.FormMain())
        {
            var main = shell.MainWindow;
            var items = main.MainMenuStrip.Items.Cast<System.Windows.Forms.ToolStripMenuItem>().ToList();
            // Top-level menu items are titled with module keys, so the admin module's item is
            // found by its Key and must hold a non-empty Справочники submenu.
            var admin = items.Single(i => i.Text == CallCenterAdminClientModule.Key.ToString());
            var dictionaries = admin.DropDownItems.Cast<System.Windows.Forms.ToolStripMenuItem>().Single(i => i.Text == "Справочники");
            Assert.NotEmpty(dictionaries.DropDownItems);
            Assert.DoesNotContain(items, i => i.Text == CallCenterSmoFirstLevelOperatorClientModule.Key.ToString());
        }

        // The fund operator's module gets its seeded feature: the default appeal type.
        ZendezoSetup.SignIn("operator");
        // After signing in as operator, a new main form runs Start, and only then is the fund
        // operator module's DefaultAppealType read.
        using (var main = new VCLib.Client.UserInterface.MainForm())
        {
            main.Start();
            Assert.Equal("Консультация", CallCenterFondFirstLevelOperatorClientModule.DefaultAppealType.Name.Value);
        }
    }

    // The appeal form as the user drives it: its buttons' handlers, and the errors it collected.
    private class AppealForm : ZENDEZO.Client.DataForms.AppealToCallCenterForm
    {
        /// <summary>
        /// validationResult holds the errors the form's last validation collected, looked up by
        /// object and field name.
        /// </summary>
        public ValidateErrorsCollection Errors => validationResult;
        /// <summary>
        /// Each wrapper calls the designer handler directly with this form as sender, so no click
        /// on a shown window is needed; AddFile passes null event args.
        /// </summary>
        public void TakeIntoWork() => GetToWorkButton_Click(this, System.EventArgs.Empty);
        public void CloseAppeal() => CloseAppealButton_Click(this, System.EventArgs.Empty);
        public void SaveAppeal() => SaveButton_Click(this, System.EventArgs.Empty);
        public void AddFile() => FileAddLinkLabel_LinkClicked(this, null);
    }

    // The file the user picks in the document choice.
    private static string picked;

    // Answers the message boxes the form shows (modal, on this thread) with their first button: Yes or OK; the
    // document choice with the picked file.
    private static System.Windows.Forms.Timer AnswerDialogs()
    {
        // A WinForms timer ticks on the message loop, which keeps running inside a modal box, so
        // it can answer boxes that block the handler a test called.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // ToList copies the modal forms first, since closing one changes OpenForms during the
            // loop.
            foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList())
                if (box is VCLib.Client.DataForms.Administration.ChoiceInsertDocMetodForm choice)
                {
                    // Result is set by reflection to picked, then DialogResult OK closes the
                    // choice as if the user confirmed it.
                    choice.GetType().GetProperty("Result").SetValue(choice, picked);
                    choice.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                    box.Controls.OfType<System.Windows.Forms.Button>().First().PerformClick();
        };
        // The caller disposes the returned timer with its using block, which stops the ticks.
        timer.Start();
        return timer;
    }

    [Fact]
    public void The_appeal_form_takes_an_appeal_into_work_and_refuses_to_close_it_without_a_text()
    {
        PriteTra.Common.Starter.Scope = null;
        // The using blocks end in reverse order: the form closes first, then the dialog timer,
        // then the shell.
        using (new Client.FormMain())
        using (var dialogs = AnswerDialogs())
        using (var form = new AppealForm { DataObjectAtPath = ZendezoSeed.Read(ZendezoSeed.Appeal) })
        {
            form.RefreshData();
            // Taking the appeal into work must store PROCESSED and make admin responsible; the
            // appeal is read again from the store to see this.
            form.TakeIntoWork();
            var taken = ZendezoSeed.Read(ZendezoSeed.Appeal);
            Assert.Equal((int)AppealStatus.PROCESSED, taken.Status.Value);
            Assert.Equal("admin", taken.ResponsibleUser.Login.Value);

            ((DbcTextBox)form.Controls.Find("TextDbcTextBox", true).Single()).Text = "";
            // With the text emptied, closing fails validation with an error on the Text field, and
            // the stored status stays PROCESSED, so nothing was saved.
            form.CloseAppeal();
            Assert.Equal("Обязательное поле при закрытии обращение", form.Errors[form.DataObjectAtPath, "Text"]);
            Assert.Equal((int)AppealStatus.PROCESSED, ZendezoSeed.Read(ZendezoSeed.Appeal).Status.Value);
        }
    }

    [Fact]
    public void A_new_appeal_is_filled_in_the_form_and_saved()
    {
        PriteTra.Common.Starter.Scope = null;
        using (new Client.FormMain())
        using (var dialogs = AnswerDialogs())
        using (var form = new AppealForm { DataObjectAtPath = ZendezoSetup.Appeal(APPEAL_TYPE.GetInstance(new System.Guid("0b000000-0000-0000-0000-000000000001"))) })
        {
            form.RefreshData();
            ((DbcTextBox)form.Controls.Find("TextDbcTextBox", true).Single()).Text = "Как получить полис?";
            // After the save, the appeal is read by its key: it is no longer new, keeps its text
            // and has a number starting with 46_.
            form.SaveAppeal();
            var saved = ZendezoSeed.Read(((APPEAL_TO_CALL_CENTER)form.DataObjectAtPath).AppealToCallCenterID.Value);
            Assert.False(saved.IsNew);
            Assert.Equal("Как получить полис?", saved.Text.Value);
            Assert.StartsWith("46_", saved.Number.Value);
            // A document of the user's own, in a folder whose name says "Scan", is attached under its name and stays.
            picked = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Scans " + System.Guid.NewGuid())).FullName, "letter.txt");
            System.IO.File.WriteAllText(picked, "Письмо");
            // The timer answers the document choice with picked, so picked is set before AddFile
            // runs.
            form.AddFile();
            Assert.Equal("letter.txt", ((APPEAL_TO_CALL_CENTER)form.DataObjectAtPath).AppealFiles.Cast<APPEAL_FILE>().Single().Name.Value);
            Assert.True(System.IO.File.Exists(picked));
            // The test removes the temporary folder itself, with everything in it.
            System.IO.Directory.Delete(System.IO.Path.GetDirectoryName(picked), true);
        }
    }

    // "Истекает срок" lists the live written appeals whose term is three days away or less: the one due tomorrow, not
    // the one due in ten days.
    [Fact]
    public void The_expiring_term_list_lists_the_written_appeals_due_within_three_days()
    {
        PriteTra.Common.Starter.Scope = null;
        using (var shell = new Client.FormMain())
        {
            // Due saves a written appeal (How 1, a writing number, today as creation and writing
            // date) whose DataPlan lies the given number of days ahead, and returns its key.
            System.Guid Due(int days)
            {
                var appeal = ZendezoSetup.Appeal(APPEAL_TYPE.GetInstance(new System.Guid("0b000000-0000-0000-0000-000000000001")));
                appeal.How.Value = 1;
                appeal.NumberWriting.Value = "П-" + days;
                appeal.DateTimeCreate.Value = appeal.DateTimeWriting.Value = System.DateTime.Today;
                appeal.DataPlan.Value = System.DateTime.Today.AddDays(days);
                appeal.Save();
                return appeal.AppealToCallCenterID.Value;
            }
            var soon = Due(1);
            var later = Due(10);
            // The open forms are noted before the click, so the list the command opens is the one
            // StandardListForm not in that note.
            var before = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList();
            // The menu path is the module key, the group, then the command text.
            CallCentreStandInTests.Menu(shell.MainWindow, "ZENDEZO.CallCenterBaseClientModule", "Журнал обращений", "Истекает срок").PerformClick();
            // Disposing the list closes it before the shell's using block ends.
            using (var list = System.Windows.Forms.Application.OpenForms.OfType<StandardListForm>().Single(f => !before.Contains(f)))
            {
                Assert.Contains(list.Objects, o => o.PrimaryKey.Equals(soon));
                Assert.DoesNotContain(list.Objects, o => o.PrimaryKey.Equals(later));
            }
        }
    }

    [Fact]
    public void The_complaint_form_edits_and_saves_the_appeals_complaint_data()
    {
        PriteTra.Common.Starter.Scope = null;
        using (new Client.FormMain())
        using (var form = new ZENDEZO.Client.DataForms.ComplaintDataForm { DataObjectAtPath = ZendezoSeed.Read(ZendezoSeed.Appeal) })
        {
            form.RefreshData();
            ((DbcNumBox)form.Controls.Find("SumReturnIszlNumBox", true).Single()).Text = "75";
            Assert.True(form.DoSave());
        }
        Assert.Equal(75m, ZendezoSeed.Read(ZendezoSeed.Appeal).SumReturn.Value);
    }
}
