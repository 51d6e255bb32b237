/*
 * Main window of the ISZL client: it sets its icon and title, adds the signed-in user to the title
 * once started, and registers which form class edits which entity. Registration runs in two
 * stages. First comes a fixed list of form classes bound to ISZL and ZENDEZO entities, then one
 * CustomForm registration for each PROPERTY_CUSTOM_FORM_BASE row returned by a query. Custom
 * registrations use the row's property name as the form name, and the command handler matches that
 * same attribute against a module form's name when loading a designer. The About command opens
 * fAboutForm as a modal dialog.
 */
using System.Resources;
using System.Windows.Forms;
using PriteTra.Expression;
using Query = PriteTra.Common.Query;
using PriteTra.UI.UserInterface;
using ISZL.Entities;
using VCLib.Client.Interfaces;

namespace ISZL.Client
{
    /// <summary>
    /// Главная форма программы
    /// </summary>
    public class MainForm : VCLib.Client.UserInterface.MainForm
    {
        #region Основные функции

        public MainForm()
        {
            // The icon is read from the resources embedded for this type, under the $this.Icon
            // key.
            ResourceManager resources = new ResourceManager(typeof(MainForm));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "ИСЗЛ";
            this.AppName = "ISZL";
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Runs after base.OnStart and casts the current user to BASE_USERS, so that user must
            // be of that type; an identity name user1 gives the title "ИСЗЛ | user1".
            this.Text = $"ИСЗЛ | {((VCLib.Entities.BASE_USERS)LocalConfiguration.CurrentUser).Identity.IdentityName.Value}";
            this.Activate();
        }

        /// <summary>
        /// Регистрация форм
        /// </summary>
        protected override void RegisterForms()
        {
            // Base registrations run first, and the ISZL forms are added after them.
            base.RegisterForms();

            this.RegisterForm<SpecialistPostForm>("ISZL", "SpecialistPostForm", "ISZL.POST");
            this.RegisterForm<IntegrationRabbitLogForm>("ISZL", "IntegrationRabbitLogForm", "ISZL.INTEGRATION_RABBIT_LOG");
            this.RegisterForm<IntegrationFolderLogForm>("ISZL", "IntegrationFolderLogForm", "ISZL.INTEGRATION_FOLDER_LOG");
            this.RegisterForm<MkbNamedRangeForm>("ISZL", "MkbNamedRangeForm", "ISZL.MKB_NAMED_RANGE");
            this.RegisterForm<ViolationForm>("ISZL", "ViolationForm", "ISZL.VIOLATION");
            this.RegisterForm<ViolationsGroupSettingForm>("ISZL", "ViolationsGroupSettingForm", "ISZL.VIOLATIONS_GROUP_SETTING");
            this.RegisterForm<ViolationCasesViewForm>("ISZL", "ViolationCasesViewForm", "ISZL.VIOLATIONS_GROUP_SETTING");

            // Онкология ИСЗЛ
            this.RegisterForm<OnkTreatmenCaseForm>("ISZL", "OnkTreatmenCaseForm", "ISZL.ONK_TREATMEN_CASE");
            // Several forms can share one entity, as the four treatment case forms do; the form
            // name tells them apart.
            this.RegisterForm<OnkTreatmenAccompanysForm>("ISZL", "OnkTreatmenAccompanysForm", "ISZL.ONK_TREATMEN_CASE");
            this.RegisterForm<OnkTreatmenProtsForm>("ISZL", "OnkTreatmenProtsForm", "ISZL.ONK_TREATMEN_CASE");
            this.RegisterForm<OnkTreatmenConsForm>("ISZL", "OnkTreatmenConsForm", "ISZL.ONK_TREATMEN_CASE");
            this.RegisterForm<OnkDisgForm>("ISZL", "OnkDisgForm", "ISZL.ONK_DISG");
            this.RegisterForm<OnkNaprForm>("ISZL", "OnkNaprForm", "ISZL.ONK_NAPR");
            this.RegisterForm<OnkTreatmentForm>("ISZL", "OnkTreatmentForm", "ISZL.ONK_TREATMENT");
            this.RegisterForm<OnkCompleteTreatmenCaseForm>("ISZL", "OnkCompleteTreatmenCaseForm", "ISZL.ONK_COMPLETE_TREATMEN_CASE");

            // Диспансеризация
            this.RegisterForm<DnPeriodicityForm>("ISZL", "DnPeriodicityForm", "ISZL.DN_PERIODICITY");
            this.RegisterForm<DispDirectInterviewForm>("ISZL", "DispDirectInterviewForm", "ISZL.DISP_DIRECT_INTERVIEW");

            // Форма редактирования застрахованного

            this.RegisterForm<InsuredForm>("ISZL", "InsuredForm", "ISZL.INSURED");
            // This form class comes from the ZENDEZO namespace but is registered under the ISZL
            // schema.
            this.RegisterForm<ZENDEZO.Client.AppealTypeForm>("ISZL", "AppealTypeForm", "ZENDEZO.APPEAL_TYPE");
            this.RegisterForm<AppealToCallCenterForm>("ISZL", "AppealToCallCenterForm", "ISZL.APPEAL_TO_CALL_CENTER");

            //Регистрация кастомных форм
            Query queryNew = new Query(
                "ISZL.PROPERTY_CUSTOM_FORM_BASE",
                new Criterion(PROPERTY_CUSTOM_FORM_BASE.sipEntities, new ConstOperand("ISZL.CUSTOM_FORM_BASE"), CriterionOperator.NotIn) { Not = true }
            );
            PathsCollection path = new PathsCollection();
            path.Add(PROPERTY_CUSTOM_FORM_BASE.siaPropertyName);
            path.Add(PROPERTY_CUSTOM_FORM_BASE.sipEntities);
            queryNew.ReturnAttributes = path;
            // The query runs through a ListDataRequestProcess, and Run returns outputs keyed by
            // process, so the result is read back using the same process as the key.
            var checkInsSub = PriteTra.Processes.ListDataRequestProcess.Create(PriteTra.Processes.ListDataRequestProcess.QMType.Query, queryNew, false, null, null);
            var rtVal = checkInsSub.Run();
            // The output is cast to QueryResult and its rows are enumerated as
            // PROPERTY_CUSTOM_FORM_BASE; an empty result registers no custom forms.
            var sd = (PriteTra.Common.QueryResult)rtVal[checkInsSub];
            foreach (PROPERTY_CUSTOM_FORM_BASE item in sd)
            {
                // Each row is registered with the shared CustomForm type, using its property name
                // as the form name and the full name of its entity.
                RegisterForm<CustomForm>(@"ISZL", item.PropertyName.Value, item.Entities.FullName);
            }
        }

        protected override void ShowAbout()
        {
            // The using block disposes the dialog once ShowDialog returns.
            using (fAboutForm aboutForm = new fAboutForm())
            {
                aboutForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Регистрация пользовательской формы
        /// </summary>
        /// <typeparam name="T"> Регистрируемый тип формы </typeparam>
        /// <param name="schema"> Схема, в которой регистрируется форма </param>
        /// <param name="formName"> Имя формы </param>
        /// <param name="entity"> Сущность </param>
        protected void RegisterForm<T>(string schema, string formName, string entity = null) where T : IDataForm, new()
            => base.RegisterForm<T>(schema, formName, typeof(T), entity);

        #endregion Основные функции
    }
}
