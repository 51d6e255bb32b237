using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.UI;
using VCLib.Client;
using Xunit;

// ISZL's hospitalisation client modules (admission doctor, doctor, hospitalisation control of the MO, free beds) in
// ISZL's main window for their seeded MO users: each loads with its commands, and one command computes its result.
[Collection("Zendezo")]
public class IszlHospitalisationModulesTests
{
    private static string K(int n) => "5b000000-0000-0000-0000-0000000000" + n.ToString("00");

    // Signs the user in and starts ISZL's main window: the names of the module's menu groups (none: no menu).
    private static string[] StartFor(string login, string moduleKey, List<Form> forms)
    {
        var main = ZendezoSetup.MainOf(login);
        forms.Add(main);
        var menu = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SingleOrDefault(i => i.Text == moduleKey);
        return menu?.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
    }

    // The keys of the objects the module's list command (its caption) lists for the signed-in user.
    private static string[] Listed(string moduleKey, string caption)
    {
        var module = (ClientModuleBase)Starter.CurrentStarter.ComponentsOf(typeof(ClientModuleBase)).Single(i => i.Key.ToString() == moduleKey).Component;
        var commands = new CommandCollection();
        module.InitializeModule(commands, new Hashtable());
        var list = commands.Collections.SelectMany(c => c).Single(e => e.Command.Name == caption).Command.ListParameters;
        return StandardListForm.Select(list).Select(o => o.PrimaryKey.ToString()).ToArray();
    }

    private static void Run(Action<List<Form>> test)
    {
        Starter.Scope = null;
        var forms = new List<Form>();
        using (new Client.FormMain())
            try { test(forms); }
            finally { forms.ForEach(f => f.Dispose()); }
    }

    [Fact]
    public void The_admission_doctor_lists_the_referrals_waiting_at_the_users_MO_and_opens_their_form()
    {
        Run(forms =>
        {
            Assert.Equal(new[] { "ТулбарДляДокторов", "Приемный покой" }, StartFor("admdoctor", "ISZL.AdmissionDoctorClientModule", forms));
            // Not the cancelled referral nor the one to no MO.
            var listed = Listed("ISZL.AdmissionDoctorClientModule", "Ожидающие госпитализацию");
            Assert.Contains(K(21), listed);
            Assert.DoesNotContain(K(22), listed);
            Assert.DoesNotContain(K(24), listed);
            StandardListForm.OpenDataForm(BaseObject.GetInstance("ISZL.HOSPITALIZATION_REFERRAL", new Guid(K(21))), "hospitalDoctor", null);
            var form = Application.OpenForms.OfType<ISZL.Client.HospitalizationReferralForm>().Single();
            forms.Add(form);
            // Its MO boxes show the linked MO by the name its metadata names (NAM_MOK), not a blank code column.
            foreach (var box in new[] { "LpuFromLinkBox", "LpuMainToVCLibLinkBox" })
                Assert.Equal("ГБУЗ Областная больница", ((LinkBox)form.Controls.Find(box, true).Single()).EnteredText);
        });
    }

    [Fact]
    public void The_doctor_lists_the_MOs_referrals_within_the_region_not_cancelled()
    {
        Run(forms =>
        {
            Assert.Equal(new[] { "ТулбарДляДокторов", "Поликлиника" }, StartFor("hospdoctor", "ISZL.DoctorClientModule", forms));
            var listed = Listed("ISZL.DoctorClientModule", "Направления на госпитализацию");
            Assert.Contains(K(21), listed);
            Assert.DoesNotContain(K(22), listed);
            Assert.DoesNotContain(K(24), listed);
        });
    }

    [Fact]
    public void The_hospitalisation_control_lists_the_referrals_of_the_users_division_and_those_below_it()
    {
        Run(forms =>
        {
            Assert.Equal(new[] { "Управление госпитализацией МО" }, StartFor("hospcontrol", "ISZL.HospitalizationControlMoClientModule", forms));
            var listed = Listed("ISZL.HospitalizationControlMoClientModule", "Направления исходящие");
            // From a branch without a division, from one below the user's; not from another division.
            Assert.Contains(K(21), listed);
            Assert.Contains(K(26), listed);
            Assert.DoesNotContain(K(27), listed);
            // Incoming: the one addressed to a branch below the user's, sent from another division.
            Assert.Contains(K(28), Listed("ISZL.HospitalizationControlMoClientModule", "Направления входящие"));
        });
    }

    [Fact]
    public void The_hospitalisation_control_refuses_to_load_for_a_user_without_an_MO()
    {
        var shown = new List<string>();
        Run(forms =>
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                Assert.Null(StartFor("smohosp", "ISZL.HospitalizationControlMoClientModule", forms));
            }
        });
        Assert.Equal(new[] { "Загрузка клиентских модулей" }, shown);
    }

    [Fact]
    public void The_free_beds_list_holds_the_MOs_divisions_but_not_outpatient_ones()
    {
        Run(forms =>
        {
            Assert.Equal(new[] { "Справочники" }, StartFor("freebeds", "ISZL.ChangeFreeBedsClientModule", forms));
            var listed = Listed("ISZL.ChangeFreeBedsClientModule", "Информация о свободных койках");
            Assert.Contains(K(33), listed);
            Assert.DoesNotContain(K(34), listed);
        });
    }

    // HospitalizationFormHandler: a new recommendation opened from the list a hospitalisation opens (the list's
    // CustomObject, handed on as "ListCustomObject") takes the hospitalisation's MO and diagnosis.
    [Fact]
    public void A_new_recommendation_opened_from_a_hospitalisations_list_takes_its_mo_and_diagnosis()
    {
        Run(forms =>
        {
            var recommendation = (ISZL.Entities.RECOMMENDATION)BaseObject.GetInstance("ISZL.RECOMMENDATION", true);
            var open = new VCLib.Common.Process("COMMAND_OPEN_FORM", recommendation);
            open.SetParameterValue("ListCustomObject", BaseObject.GetInstance("ISZL.HOSPITALIZATION", new Guid(K(25))));
            open.Run();
            forms.AddRange(Application.OpenForms.OfType<VCLibDataForm>().Where(f => f.DataObjectAtPath == recommendation));
            Assert.Equal("460001", recommendation.REFERRAL_MO.Value);
            Assert.Equal("I11.9", recommendation.MKB.Value);
        });
    }
}
