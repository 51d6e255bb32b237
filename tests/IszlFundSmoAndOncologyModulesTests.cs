using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.UI;
using PriteTra.UI.Common;
using Xunit;

// ISZL's fund, SMO, SSZ and cancer-register modules and RENNEDOR's oncology and bills modules in ISZL's main
// window, each for its seeded user (008_RENNEDORServerApp/SeedData.xml, its fund, SMO and oncology block): its menu and one command's result.
[Collection("Zendezo")]
public class IszlFundSmoAndOncologyModulesTests
{
    private static Guid Key(int n) => new Guid("5e000000-0000-0000-0000-0000000000" + n.ToString("00"));

    // The seeded user's main window (the shell started as the admin's); the message boxes and dialogs it shows are
    // answered by closing them, their texts (a dialog of a data form: its object) kept.
    private sealed class Session : IDisposable
    {
        private readonly Client.FormMain shell;
        private readonly Timer dialogs = new Timer { Interval = 200 };
        public readonly List<object> Answered = new List<object>();
        public readonly List<Type> Shown = new List<Type>();
        public readonly VCLib.Client.UserInterface.MainForm Main;
        // Works a dialog before it is closed (the test's answer to it).
        public Action<Form> Answer;

        public Session(string login)
        {
            Starter.Scope = null;
            shell = new Client.FormMain();
            dialogs.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // WinForms' message box (Mono) keeps its text in a field of its own.
                    Shown.Add(dialog.GetType());
                    Answer?.Invoke(dialog);
                    Answered.Add((dialog as IForm)?.Data ?? dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) ?? dialog.Text);
                    dialog.Close();
                }
            };
            dialogs.Start();
            Main = ZendezoSetup.MainOf(login);
        }

        public ToolStripMenuItem Menu(params string[] path)
        {
            var items = Main.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (var text in path)
                items = (item = items.OfType<ToolStripMenuItem>().SingleOrDefault(i => i.Text == text))?.DropDownItems;
            return item;
        }

        // Runs the menu's list command and gives the list it opened.
        public StandardListForm List(params string[] path)
        {
            Menu(path).PerformClick();
            return Application.OpenForms.OfType<StandardListForm>().Last();
        }

        public void Dispose()
        {
            dialogs.Dispose();
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != shell && f != Main).ToList())
                form.Close();
            Main.Dispose();
            shell.Dispose();
        }
    }

    private static IEnumerable<object> Keys(StandardListForm list) => list.Objects.Select(o => o.PrimaryKey);

    [Fact]
    public void The_fund_module_opens_the_regional_funds_settings_on_a_copy()
    {
        using (var session = new Session("hospfond"))
        {
            Assert.Equal(new[] { "Направления на госпитализацию", "Госпитализации", "Направления на ВМП" },
                session.Menu("ISZL.FondClientModule", "Управление госпитализацией").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            session.Menu("ISZL.FondClientModule", "Модуль Администратора", "Администрирование", "Региональные настройки").PerformClick();
            var fund = Assert.IsType<FOND>(session.Answered.Single());
            Assert.Equal(typeof(ISZL.Client.FondForm), session.Shown.Single());
            Assert.Equal("46", fund.Code.Value);
            Assert.NotSame(LocalConfiguration.TFomsRegional, fund);
        }
    }

    [Fact]
    public void The_smo_module_lists_the_cancelled_hospitalisations_of_its_own_insured()
    {
        using (var session = new Session("hospsmo"))
            Assert.Equal(new object[] { Key(61) }, Keys(session.List("ISZL.SmoClientModule", "Управление госпитализацией для СМО", "Отмененные госпитализации")));
    }

    [Fact]
    public void The_smo_module_refuses_to_load_for_a_user_whose_smo_has_no_code()
    {
        using (var session = new Session("hospsmo-nocode"))
        {
            Assert.Equal("У пользователя не установлена СМО. Клиентский модуль SmoClientModule не может быть загружен.", session.Answered.Single());
            Assert.Null(session.Menu("ISZL.SmoClientModule"));
        }
    }

    // The user's SMO gives the module its normal access (no warning); the insured listed are those with a first SSZ date.
    [Fact]
    public void The_ssz_module_lists_the_insured_with_a_first_ssz_date()
    {
        using (var session = new Session("ssz"))
        {
            Assert.Empty(session.Answered);
            Assert.Equal(new object[] { Key(31) }, Keys(session.List("ISZL.SszClientModule", "Модуль ССЗ", "Застрахованные")));
        }
    }

    // "Идентифицировать" finds Иванов by name and birth date (a seeded insured, not auto-generated): his row moves to the identified.
    [Fact]
    public void The_cancer_register_identifies_an_unidentified_row()
    {
        using (var session = new Session("cancregister"))
        {
            var unidentified = session.List("ISZL.CancregisterClientModule", "Канцрегистр", "Неидентифицированные");
            Assert.Equal(new object[] { Key(72), Key(73) }, Keys(unidentified));
            foreach (ListViewItem item in unidentified.Controls.OfType<ListView>().Single().Items)
                item.Selected = Key(72).Equals(((BaseObject)item.Tag).PrimaryKey);
            unidentified.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Идентифицировать").PerformClick();
            Assert.Equal(new object[] { Key(73) }, Keys(unidentified));
            Assert.Equal(new object[] { Key(71), Key(72) }, Keys(session.List("ISZL.CancregisterClientModule", "Канцрегистр", "Идентифицированные")));
        }
    }

    // An SMO's user sees the cases of its SMO or of none, of living insured.
    [Fact]
    public void The_oncology_module_lists_the_cases_of_the_users_smo()
    {
        using (var session = new Session("oncology"))
        {
            var cases = Keys(session.List("RENNEDOR.OncologyClientModule", "Онкология", "Случаи")).ToList();
            Assert.Contains(Key(81), cases);
            Assert.DoesNotContain(Key(82), cases);
            Assert.DoesNotContain(Key(83), cases);
        }
    }

    // Орлов's card from "Застрахованные" shows his policy record and hospitalisations on its tabs.
    [Fact]
    public void The_oncology_module_opens_an_insureds_card_with_his_policies_and_hospitalisations()
    {
        using (var session = new Session("oncology"))
        {
            var list = session.List("RENNEDOR.OncologyClientModule", "Онкология", "Застрахованные");
            StandardListForm.OpenDataForm(list.Objects.Single(o => Key(31).Equals(o.PrimaryKey)), list.Parameters.Context, list);
            var tabs = Application.OpenForms.OfType<ISZL.Client.InsuredForm>().Single().Controls.OfType<TabControl>().Single();
            Assert.Equal(new[] { "Орлов Олег" }, Column(tabs, "Полисы", "FIO"));
            Assert.Equal(new[] { "46-61", "46-62" }, Column(tabs, "Госпитализации", "REFERRAL_NUMBER"));
        }
    }

    // The texts a tab's list shows in the column.
    private static IEnumerable<string> Column(TabControl tabs, string tab, string column)
    {
        var list = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == tab).Controls.OfType<ListView>().Single();
        var index = list.Columns.Cast<ColumnHeader>().Single(c => c.Text == column).Index;
        return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[index].Text);
    }

    // "Онкологический регистр": the typed name finds the insured, whose cases of the user's SMO are listed.
    [Fact]
    public void The_oncology_register_lists_the_cases_of_the_insured_found_by_name()
    {
        using (var session = new Session("oncology"))
        {
            var found = new List<object>();
            session.Answer = dialog =>
            {
                var box = dialog.Controls.Find("SearchInsuredTextBox", true).Single();
                box.Text = "Орлов";
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                found.AddRange(dialog.Controls.Find("OnkCompleteTreatmentsStandardListForm", true).Single().Controls.OfType<ListView>().Single()
                    .Items.Cast<ListViewItem>().Select(i => ((BaseObject)i.Tag).PrimaryKey));
            };
            session.Menu("RENNEDOR.OncologyClientModule", "ТулбарДляДокторов", "Онкологический регистр").PerformClick();
            Assert.Equal(typeof(ISZL.Client.DataForms.SearchOnkoTreatments), session.Shown.Single());
            Assert.Equal(new object[] { Key(81) }, found);
        }
    }

    [Fact]
    public void The_bills_module_opens_a_listed_register_in_its_form()
    {
        using (var session = new Session("bills"))
        {
            var list = session.List("RENNEDOR.SchetReestrsClientModule", "Счета-реестры");
            var register = list.Objects.Single(o => Key(91).Equals(o.PrimaryKey));
            StandardListForm.OpenDataForm(register, list.Parameters.Context, list);
            Assert.Same(register, Application.OpenForms.OfType<RENNEDOR.Client.SchetForm>().Single().Data);
        }
    }
}
