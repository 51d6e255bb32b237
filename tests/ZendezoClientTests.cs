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
        Assert.Equal((int)AppealStatus.CLOSED, (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Close);
        Assert.Equal((int)AppealStatus.PROCESSED, (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Operating);
        Assert.Equal((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnSecondLevelTfoms, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(0));
        Assert.Equal((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnShippingTfomsSmo, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(1));
        Assert.Equal((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnSecondLevelSmo, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(2));
        Assert.Equal((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnThirdLevelSmo, APPEAL_TO_CALL_CENTER.AppealStatusStatusByRedirectType(3));
        Assert.Equal(11, (int)APPEAL_STATUSES.StatusAppealStatuses.ToBeReworked);
        // The seeded type "Жалоба" has the theme mask 2.
        Assert.Equal(2, 1 << (int)APPEAL_THEME.EnumChoiceType.Жалоба);
    }

    [Fact]
    public void The_users_roles_give_the_client_modules()
    {
        ZendezoSetup.Start("admin");
        Assert.True(CallCenterAdminClientModule.IsLoaded());
        Assert.True(CallCenterBaseClientModule.IsLoaded());
        Assert.False(CallCenterSmoFirstLevelOperatorClientModule.IsLoaded());
        ZendezoSetup.SignIn("smo");
        Assert.False(CallCenterAdminClientModule.IsLoaded());
        Assert.True(CallCenterSmoFirstLevelOperatorClientModule.IsLoaded());
    }

    [Fact]
    public void The_admins_list_commands_list_the_stores_objects()
    {
        ZendezoSetup.Start("admin");
        var commands = new CommandCollection();
        new CallCenterAdminClientModule().InitializeModule(commands, new Hashtable());
        var dictionaries = commands.Collections.Single(c => c.Name == "Справочники");
        var themes = dictionaries.Select(e => e.Command.ListParameters).First(p => p.Entity == "ZENDEZO.APPEAL_THEME");
        Assert.Equal("Полис ОМС", StandardListForm.Select(themes).Cast<APPEAL_THEME>().Single().Theme.Value);
    }

    [Fact]
    public void A_hidden_filter_with_a_choice_selects_by_status()
    {
        ZendezoSetup.Start("admin");
        var notClosed = new StandardListFormParameters
        {
            Entity = APPEAL_TO_CALL_CENTER.EntityName,
            HiddenFilterLexem = new Criterion(new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Close, APPEAL_TO_CALL_CENTER.EntityName, "Status"), true)
        };
        var closed = new StandardListFormParameters
        {
            Entity = APPEAL_TO_CALL_CENTER.EntityName,
            HiddenFilterLexem = new Criterion(new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Close, APPEAL_TO_CALL_CENTER.EntityName, "Status"))
        };
        // The seeded appeal (status 2) is in the first list; each list holds only its statuses.
        var open = StandardListForm.Select(notClosed).Cast<APPEAL_TO_CALL_CENTER>().ToList();
        Assert.Contains(open, a => a.Status.Value == 2);
        Assert.DoesNotContain(open, a => a.Status.Value == 12);
        Assert.All(StandardListForm.Select(closed).Cast<APPEAL_TO_CALL_CENTER>(), a => Assert.Equal(12, a.Status.Value));
    }

    private class NameForm : VCLibDataForm
    {
        public readonly DbcTextBox Name = new DbcTextBox();

        protected override void CustomInitControls()
        {
            Name.SetDataPath(APPEAL_TYPE.siaName);
            Connect(Name);
        }
    }

    [Fact]
    public void A_data_forms_bound_control_shows_and_saves_its_field()
    {
        ZendezoSetup.Start("admin");
        var type = ZendezoSetup.SaveType("Обращение", 1);
        using (var form = new NameForm { DataObjectAtPath = APPEAL_TYPE.GetInstance(type.PrimaryKey) })
        {
            form.RefreshData();
            Assert.Equal("Обращение", form.Name.Text);
            Assert.False(form.IsDirty);
            form.Name.Text = "Обращение гражданина";
            Assert.True(form.IsDirty);
            Assert.True(form.DoSave());
        }
        Assert.Equal("Обращение гражданина", APPEAL_TYPE.GetInstance(type.PrimaryKey).Name.Value);
    }

    [Fact]
    public void The_clients_forms_build_their_controls()
    {
        ZendezoSetup.Start("admin");
        using (var appealForm = new ZENDEZO.Client.DataForms.AppealToCallCenterForm())
        using (var complaintForm = new ZENDEZO.Client.DataForms.ComplaintDataForm())
        using (var typeForm = new AppealTypeForm { DataObjectAtPath = ZendezoSetup.SaveType("Консультация", 1) })
        {
            Assert.Equal("Сведения о жалобе", complaintForm.Caption);
            typeForm.RefreshData();
            Assert.NotEmpty(appealForm.Controls.Cast<System.Windows.Forms.Control>());
            appealForm.DataObjectAtPath = new PriteTra.Common.Query(APPEAL_TO_CALL_CENTER.EntityName).Run().Cast<APPEAL_TO_CALL_CENTER>().First(a => a.Status.Value == 2);
            appealForm.RefreshData();
        }
    }
}
