using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes;
using PriteTra.UI;
using VCLib.Common;
using Xunit;

// Dispensary observation (ДН) in ISZL's main window, for the seeded user of each module (Dn base, doctor, fund,
// SMO): its list commands list the seeded rows its filters keep; and the MKB named range handler's processes.
[Collection("Zendezo")]
public class IszlDispensaryObservationModulesTests
{
    private static readonly Guid Ivanov = new Guid("5d000000-0000-0000-0000-000000000010");
    private static readonly Guid Orlov = new Guid("5d000000-0000-0000-0000-000000000013");
    private static readonly Guid IvanovsDnItem = new Guid("5d000000-0000-0000-0000-000000000014");

    // Signs the seeded user in; the client's parameters (the user's organisation...) are set again, as at start.
    private static void SignIn(string login)
    {
        ZendezoSetup.SignIn(login);
        PriteTra.Client.Holders.ParameterHolder.Current.Start();
    }

    // Signs the seeded user in, starts ISZL's main window, clicks the menu item at the path (the module's menu
    // first) and gives the keys of the objects the list it opens shows.
    private static object[] Listed(string login, params string[] path)
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            using (var main = ZendezoSetup.MainOf(login))
            {
                var items = main.MainMenuStrip.Items;
                ToolStripMenuItem item = null;
                foreach (var text in path)
                {
                    item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                    items = item.DropDownItems;
                }
                item.PerformClick();
                using (var list = Application.OpenForms.OfType<StandardListForm>().Last())
                    return list.Objects.Select(o => o.PrimaryKey).ToArray();
            }
        }
    }

    [Fact]
    public void DnBase_lists_the_insured_with_a_case_in_the_range_subject_to_observation()
    {
        // Иванов's case in the range is observed already (his item of its diagnosis); Орлов's is not.
        Assert.Equal(new object[] { Orlov }, Listed("dnbase", "ISZL.DnBaseClientModule", "Диспансерное наблюдение", "Подлежащие ДН"));
    }

    [Fact]
    public void DnDoctor_lists_the_observed_attached_to_the_users_mo()
    {
        Assert.Equal(new object[] { IvanovsDnItem }, Listed("dndoctor", "ISZL.DnDoctorClientModule", "Диспансерное наблюдение", "Состоящие на ДН"));
    }

    [Fact]
    public void DnDoctor_refuses_to_load_for_a_user_without_an_mo()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            SignIn("dnsmo");
            var module = (VCLib.Client.ClientModuleBase)Starter.CurrentStarter.ComponentsOf(typeof(VCLib.Client.ClientModuleBase))
                .Single(i => i.Key.ToString() == "ISZL.DnDoctorClientModule").Component;
            var e = Assert.Throws<Exception>(() => module.InitializeModule(new CommandCollection(), new Hashtable()));
            Assert.Equal("Не заполнена организация МО у пользователя.", e.Message);
        }
    }

    [Fact]
    public void DnFond_lists_the_mkb_ranges_subject_to_observation()
    {
        Assert.Equal(new object[] { new Guid("5d000000-0000-0000-0000-000000000009") },
            Listed("dnfond", "ISZL.DnFondClientModule", "Справочники", "Список МКБ, подлежащих ДН"));
    }

    [Fact]
    public void DnSmo_lists_the_observed_insured_by_the_users_smo()
    {
        Assert.Equal(new object[] { IvanovsDnItem }, Listed("dnsmo", "ISZL.DnSmoClientModule", "Диспансерное наблюдение", "Состоящие на ДН"));
    }

    // The list's selection, a process each, run as a group: two diagnoses make a range; one is refused.
    [Fact]
    public void MkbNamedRange_handler_makes_a_range_of_two_selected_diagnoses()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            var list = new StandardListFormParameters { Entity = "ISZL.MKB", CustomObject = "Гипертензия и астма" };
            Func<string[], Process> selection = ids => GroupProcess.Create(ids.Select(id =>
            {
                var p = new Process("CreateRangeFromMKB10", BaseObject.GetInstance("ISZL.MKB", new Guid(id)));
                p.SetParameterValue("ListFormParametersParamName", list);
                return p;
            }));
            var one = Assert.Throws<VCLib.Exceptions.ClientInformationException>(() => selection(new[] { "30000000-0000-0000-0000-000000000006" }).Run());
            Assert.Equal("Процесс ожидает 2 записи МКБ-10 для добавления диапазона", one.Message);

            selection(new[] { "30000000-0000-0000-0000-000000000006", "30000000-0000-0000-0000-000000000007" }).Run();
            var range = new Query(MKB_NAMED_RANGE.Key, new PriteTra.Expression.Criterion(MKB_NAMED_RANGE.siaName, new PriteTra.Expression.ConstOperand("Гипертензия и астма"))).Run().Cast<MKB_NAMED_RANGE>().Single();
            Assert.Equal(("I11.9", "J45"), (range.MkbFrom.Value, range.MkbTo.Value));

            // A new range's form opened from the observation lists (context "dn") has the observation range's name.
            var opened = MKB_NAMED_RANGE.GetInstance();
            VCLib.Processes.UI.OpenFormProcess.Create(opened, true, "dn").Run();
            using (var form = Application.OpenForms.OfType<VCLib.Client.VCLibDataForm>().Single(f => f.DataObjectAtPath == opened))
                Assert.Equal("Подлежащие ДН", opened.Name.Value);
        }
    }
}
