using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.UI;
using VCLib.Common;
using VCLib.Common.Collections;
using Xunit;

// Reports: the report engine's stand-in fills the templates ISZL ships (reports.config beside the client):
// the referral form prints its referral and picks its planned date from the MO's dates; a custom form without a
// template is refused.
[Collection("Zendezo")]
public class IszlReportsTests
{
    private static readonly Guid Referral = new Guid("19000000-0000-0000-0000-000000000002");

    // The documents CREATE_DOCUMENT gave: Mono's WebBrowser shows no page, so the test reads the text the form writes.
    public class Documents : BaseHandler
    {
        public static readonly List<string> Texts = new List<string>();
        public override List<ProcessKey> GetNotifyKeys() => new List<ProcessKey> { new ProcessKey("CREATE_DOCUMENT") };
        public override void Notify(NotifyStage stage, Process process, ProcessOutput output)
        {
            if (stage == NotifyStage.Result)
                Texts.Add(Encoding.UTF8.GetString(((ReportResults)output[process])[0].Content));
        }
    }

    // The user's main window as the Launcher starts it; the dialogs it shows are answered by the given action.
    private static void Session(string login, Action<Form> answer, Action test)
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (ZendezoSetup.MainOf(login))
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(answer);
            timer.Start();
            test();
        }
    }

    // The seeded referral in its form, for the admission doctor.
    private static void OnReferralForm(Action<Form> answer, Action<ISZL.Client.HospitalizationReferralForm> test)
        => Session("admdoctor", answer, () =>
        {
            StandardListForm.OpenDataForm(BaseObject.GetInstance(HOSPITALIZATION_REFERRAL.MetaClassName, Referral), "hospitalDoctor", null);
            using (var form = Application.OpenForms.OfType<ISZL.Client.HospitalizationReferralForm>().Single())
                test(form);
        });

    private static void Click(Control form, string button) => ((Button)form.Controls.Find(button, true).Single()).PerformClick();

    [Fact]
    public void A_saved_referrals_print_gives_its_document_with_its_number_and_MO()
    {
        var file = Path.Combine(VCLib.Client.Utils.UserTempDirectory, "HospitalizationReferral.html");
        File.Delete(file);
        // Mono opens no document: the message telling where it is gets closed.
        OnReferralForm(box => box.Close(), form => Click(form, "PrintButton"));
        var text = File.ReadAllText(file);
        Assert.Contains("Направление на госпитализацию № 46-19", text);
        Assert.Contains("Направившая МО: ГБУЗ Областная больница", text);
    }

    [Fact]
    public void The_planned_date_picker_lists_the_MOs_dates_and_the_picked_one_becomes_the_referrals_planned_date()
    {
        Documents.Texts.Clear();
        var picked = DateTime.Today.AddDays(3);
        HOSPITALIZATION_REFERRAL referral = null;
        // No link of the page can be clicked under Mono: the date is given to the picker as a click gives it.
        OnReferralForm(window =>
        {
            window.Controls.OfType<ISZL.Client.HospitalisationDateSelectForm>().Single().Data = picked;
            window.Close();
        }, form =>
        {
            Starter.CurrentStarter.AddComponent(new ComponentKey("Tests", "Documents"), typeof(Documents));
            Click(form, "SelectPlannedDateButton");
            referral = (HOSPITALIZATION_REFERRAL)form.DataObjectAtPath;
        });
        Assert.Equal(picked, referral.PLANNED_DATE.Value);
        var page = Documents.Texts.Single();
        Assert.Contains("<h3>ГБУЗ Областная больница</h3>", page);
        Assert.Contains("<p>Кардиология</p>", page);
        Assert.Contains($"<a href=\"about:{picked:dd.MM.yyyy}(", page);
    }

    [Fact]
    public void A_custom_form_without_a_template_answers_that_no_template_is_set()
    {
        var answered = new List<object>();
        Session("lists", box =>
        {
            answered.Add(box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box));
            box.Close();
        }, () => new Process("Print", BaseObject.GetInstance(CUSTOM_FORM_BASE.Name, new Guid("19000000-0000-0000-0000-000000000003"))).Run());
        Assert.Equal(new object[] { "Не задан шаблон для печати протокола" }, answered);
    }
}
