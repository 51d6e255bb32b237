/*
 * Plugs hospitalization management into the client for a user bound to an insurance organization
 * (СМО): the navigation tree gets list commands for referrals, hospitalizations, VMP referrals and
 * planned volumes, and objects of those entities get their edit forms and a status toggle.
 * InitializeModule builds the commands once at load, using the static flags and the configured
 * organization. GetProcessKeys and GetNotifyKeys declare which processes the platform routes back
 * into Prepare and Notify. Prepare runs the insured search and the bulk status switch entirely on
 * the client. DefineCommands supplies the matching menu item, and CanLoad refuses loading when no
 * organization is configured.
 */
using PriteTra;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.Fields;
using static PriteTra.Common.Query;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ISZL.Client.CustomControls.CommonSelectors;
using ISZL.Client.CustomControls.FilterControls;
using ISZL.Client.Extensions;
using ISZL.Entities;
using System.ComponentModel;
using System.Windows.Forms;
using ZENDEZO.Client;
using VCLib.Client;
using VCLib.Common.UI;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace ISZL.Client
{
    /// <summary>
    /// Клиентский модуль ИСЗЛ для программы СМО
    /// </summary>
    internal class SmoClientModule : ClientModuleBase, ILoadableClientModule, ICommandsProvider
    {

        /// <summary>
        /// Identity of this module; IsLoaded looks it up among loaded client modules.
        /// </summary>
        public static VCLib.Common.ComponentKey Key = new VCLib.Common.ComponentKey("ISZL", "SmoClientModule");
        /// <summary>
        /// Context string passed to every list opened here; Notify only opens forms when the
        /// incoming process carries this context (or "readonly" for some entities).
        /// </summary>
        public const string Context = "smo";

        /// <summary>
        /// Static and only ever set to true here, so once any initialization sees the feature, the
        /// VMP list stays hidden for the rest of the process.
        /// </summary>
        public static bool HideVmpReferral = false;
        public const string FindInsuredForSmo = nameof(FindInsuredForSmo);
        public const string SwitchProcessingStatus = nameof(SwitchProcessingStatus);

        public override void InitializeModule(CommandCollection commands, System.Collections.Hashtable features)
        {
            // Only the presence of a non-null value under the key matters; its content is ignored.
            if (features["HideVmpReferral"] != null) HideVmpReferral = true;

            // The flag lives on LocalAdminClientModule and is shared with it, so the "Поиск ЗЛ"
            // toolbar button is added by whichever module initializes first and never twice.
            if (!LocalAdminClientModule.FindInsuredAdded)
            {
                var smoComm = commands.GetCollection("ТулбарДляСМО");
                smoComm.AddToToolBar(new ProcessCommand("Поиск ЗЛ", FindInsuredForSmo), "ISZL.Client", "ISZL.Client.Resources.find_insured.ico");

                LocalAdminClientModule.FindInsuredAdded = true;
            }

            CommandCollection coll = commands.GetCollection("Управление госпитализацией для СМО");
            // Re-reads the configured organization with its display-name attribute; the resulting
            // object seeds the MO/SMO filters below. CanLoad is expected to have guaranteed
            // LocalConfiguration.Smo is not null before this runs.
            var smo = (F002_SMO)LocalConfiguration.Smo.GetTheSameObject(new PathsCollection(new Path(BaseObject.SSDisplayName)));

            #region Список направлений

            // Each list below reuses the parList variable, so every block must create a fresh
            // parameters object before setting fields, or the previous command's parameters would
            // be mutated.
            StandardListFormParameters parList = new StandardListFormParameters();
            parList.Caption = "Направления на госпитализацию";
            parList.Entity = "ISZL.HOSPITALIZATION_REFERRAL";
            parList.StyleType = "COLOR_TYPE";
            parList.Context = Context;
            parList.SaveListState = false;
            parList.MultiSelect = true;
            // Selecting a row shows HospitalizationPreviewForm under the list instead of opening
            // the full form.
            parList.PreviewForm = typeof(HospitalizationPreviewForm);

            var dateFilter = new CommonDateFilterControl
            {
                Lexem = new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE),
                LabelName = "Дата направления",
                DateCompare = CommonDateFilterControl.DateCompareFormat.Date,
            };

            var statusFilter = new HospitalizationReferralFilterControl();
            // Both pickers inside this filter only offer organizations whose Local flag is true;
            // Smo preselects the user's own organization.
            var MoSmoFilter = new CommonMoSmoFilterControl
            {
                MoLexem = new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom),
                SmoLexem = new Path(HOSPITALIZATION_REFERRAL.sipF002Smo),
                MoSelectHiddenFilter = new Criterion(new Path(F003_MO.siaLocal), new ConstOperand(true)),
                SmoSelectHiddenFilter = new Criterion(new Path(F002_SMO.siaLocal), new ConstOperand(true)),
                Smo = smo,
                MoName = "МО, направившая",
            };

            // Filters by the receiving organization, while the MO/SMO filter above filters by the
            // sending one.
            var targetMoFilter = new TargetMOFilterControl
            {
                MoLexem = new Path(HOSPITALIZATION_REFERRAL.sipLpuMainTo),
                EntityName = parList.Entity
            };

            // Order of this list is the order the fast filters appear in the list form.
            parList.FilterControls = new System.Collections.Generic.List<IFastFilterControl> { dateFilter, statusFilter, targetMoFilter, MoSmoFilter };
            coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parList)));
            #endregion

            #region Список госпитализаций

            parList = new StandardListFormParameters();
            parList.Caption = "Госпитализации";
            parList.Entity = "ISZL.HOSPITALIZATION";
            parList.Context = Context;
            parList.SaveListState = false;
            parList.MultiSelect = true;
            parList.PreviewForm = typeof(HospitalizationPreviewForm);

            dateFilter = new CommonDateFilterControl
            {
                Lexem = new Path(HOSPITALIZATION.siaHOSPITALIZATION_DATE),
                LabelName = "Дата госпитализации",
                DateCompare = CommonDateFilterControl.DateCompareFormat.Date,
            };

            var hospitalizationFilter = new HospitalizationFilterControl();
            MoSmoFilter = new CommonMoSmoFilterControl
            {
                MoLexem = new Path(HOSPITALIZATION.sipReferralLpu),
                SmoLexem = new Path(HOSPITALIZATION.sipF002Smo),
                MoSelectHiddenFilter = new Criterion(new Path(F003_MO.siaLocal), new ConstOperand(true)),
                SmoSelectHiddenFilter = new Criterion(new Path(F002_SMO.siaLocal), new ConstOperand(true)),
                Smo = smo,
                MoName = "МО, направившая",
            };

            targetMoFilter = new TargetMOFilterControl
            {
                MoLexem = new Path(HOSPITALIZATION.sipLpuMain),
                EntityName = parList.Entity
            };

            parList.FilterControls = new System.Collections.Generic.List<IFastFilterControl> { dateFilter, hospitalizationFilter, targetMoFilter, MoSmoFilter };
            coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parList)));
            #endregion

            #region Отмененные госпитализации

            parList = new StandardListFormParameters();
            parList.Caption = "Отмененные госпитализации";
            parList.Entity = "ISZL.HOSPITALIZATION";
            parList.Context = Context;
            // Hidden filters cannot be removed by the user, so this list is always limited to
            // cancelled records of the current organization's insured persons.
            var criteriaCancelHospitalization = new Criteria();
            // Differs from the matching criterion in the "without movement" list only by the third
            // argument.
            criteriaCancelHospitalization.Add(new Criterion(new Path(HOSPITALIZATION.silCancelHospitalization), new BaseObjectOperand("ISZL.CANCEL_HOSPITALIZATION"), true));
            // Follows hospitalization → insured person → current policy record → insurer →
            // organization ID and compares it with the current organization supplied at run time,
            // so records of people insured elsewhere are excluded.
            criteriaCancelHospitalization.Add(new Criterion(new Path(HOSPITALIZATION.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo, ORGANIZATION.siaOrganizationID), new ParamHolderParam(ParametersHolder.StepCurrentOrganization)));
            parList.HiddenFilterLexem = criteriaCancelHospitalization;
            coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parList)));
            #endregion
            #region Госпитализации без движения

            parList = new StandardListFormParameters();
            parList.Caption = "Госпитализации без движения";
            parList.Entity = "ISZL.HOSPITALIZATION";
            parList.Context = Context;
            var criteriaHospitalizationWithoutMove = new Criteria();

            var childExists = new CriterionChildExists();
            // Not inverts the check: only hospitalizations with no MOTION_IN_HOSPITAL children
            // pass.
            childExists.Not = true;
            childExists.Path = new Path(HOSPITALIZATION.sicMotionInHospitals);
            childExists.EntityName = "ISZL.MOTION_IN_HOSPITAL";
            criteriaHospitalizationWithoutMove.Add(new Criterion(new Path(HOSPITALIZATION.silCancelHospitalization), new BaseObjectOperand("ISZL.CANCEL_HOSPITALIZATION")));
            criteriaHospitalizationWithoutMove.Add(childExists);
            criteriaHospitalizationWithoutMove.Add(new Criterion(new Path(HOSPITALIZATION.sipInsured, INSURED.sipActualInsuredPolicyRecord, INSURED_POLICY_RECORD.sipSmo, ORGANIZATION.siaOrganizationID), new ParamHolderParam(ParametersHolder.StepCurrentOrganization)));
            parList.HiddenFilterLexem = criteriaHospitalizationWithoutMove;
            coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parList)));
            #endregion

            #region Направления на ВМП
            // Skipped when the HideVmpReferral feature was present, so neither the command nor its
            // filters are created.
            if (!HideVmpReferral)
            {
                parList = new StandardListFormParameters();
                parList.Caption = "Направления на ВМП";
                parList.Entity = "ISZL.VMP_REFERRAL";
                parList.Context = Context;
                parList.SaveListState = false;
                parList.MultiSelect = true;

                var dateFilterVmp = new CommonDateFilterControl
                {
                    Lexem = new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE),
                    LabelName = "Дата направления",
                    DateCompare = CommonDateFilterControl.DateCompareFormat.Date,
                };

                // Unlike the referral lists, MoName is not set here, so the filter keeps its own
                // default label.
                var MoSmoFilterVmp = new CommonMoSmoFilterControl
                {
                    MoLexem = new Path(VMP_REFERRAL.sipLpuMain),
                    SmoLexem = new Path(VMP_REFERRAL.sipF002Smo),
                    MoSelectHiddenFilter = new Criterion(new Path(F003_MO.siaLocal), new ConstOperand(true)),
                    SmoSelectHiddenFilter = new Criterion(new Path(F002_SMO.siaLocal), new ConstOperand(true)),
                    Smo = smo
                };

                parList.FilterControls = new System.Collections.Generic.List<IFastFilterControl> { dateFilterVmp, MoSmoFilterVmp };
                coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parList)));
            }
            #endregion

            #region Справочники
            // Switches to a different command group; the hidden criterion below restricts planned
            // volumes to the configured organization.
            coll = commands.GetCollection("Справочники");

            parList = new StandardListFormParameters();
            parList.Caption = "Плановые объемы";
            parList.Entity = "ISZL.LPU_VISITS_PLAN";
            parList.Context = Context;
            var hidden = new Criteria();
            hidden.Add(new Criterion(new Path(LPU_VISITS_PLAN.sipF002Smo), new BaseObjectOperand(LocalConfiguration.Smo)));
            parList.HiddenFilterLexem = hidden;
            coll.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parList)));
            #endregion

            // Extension call run after all commands are registered.
            commands.FillLpuList();
        }

        /// <summary>
        /// Lets other code check whether this module is active before relying on its processes or
        /// forms.
        /// </summary>
        public static bool IsLoaded()
        {
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }


        /// <summary>
        /// Registers the processes this module takes part in; each key pairs a process name with an
        /// entity name, null meaning no entity.
        /// </summary>
        public override System.Collections.Generic.List<PriteTra.Common.ProcessKey> GetProcessKeys()
        {
            var ret = base.GetProcessKeys();

            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.HOSPITALIZATION_REFERRAL"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.CANCEL_HOSPITALIZATION_REFERRAL"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.HOSPITALIZATION"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.MOTION_IN_HOSPITAL"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.LPU_VISITS_PLAN"));
            // Toolbar search process, not bound to an entity.
            ret.Add(new ProcessKey(FindInsuredForSmo, null));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.VMP_REFERRAL"));
            // The status switch is registered for exactly the two entities DefineCommands offers
            // it for.
            ret.Add(new ProcessKey(SwitchProcessingStatus, "ISZL.HOSPITALIZATION"));
            ret.Add(new ProcessKey(SwitchProcessingStatus, "ISZL.HOSPITALIZATION_REFERRAL"));
            return ret;
        }

        /// <summary>
        /// Handles the two custom processes locally; other registered processes only pass through
        /// the base implementation.
        /// </summary>
        public override void Prepare(VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);
            IForm f = null;

            switch (process.Name)
            {
                // The search form opens in the "readonly" context, which Notify accepts for
                // referral and hospitalization objects opened from it.
                case FindInsuredForSmo:
                    process.SendOnServer = false;
                    var findRevisionEDReq = OpenFormProcess.Create(new FindInsuredForRefferalForm(FindInsuredForRefferalForm.FindType.Insured), true, "readonly");
                    var findRevisionEDReqOut = findRevisionEDReq.Run();
                    break;
                case SwitchProcessingStatus:
                    // StopProcessing ends the original process here; the saves are done by the
                    // group process below instead of a server round trip.
                    process.SendOnServer = false;
                    process.StopProcessing = true;
                    var funcSaves = new System.Collections.Generic.List<VCLib.Common.Process>();
                    // The value comes from the menu command built in DefineCommands: 0 to mark,
                    // null to unmark.
                    var processingStatus = process.GetParameterValue("ProcessingStatus");
                    foreach (var bo in GroupProcess.ExtractProcessObjects<BaseObject>(process))
                    {
                        // The same attribute constant is used for both hospitalizations and
                        // referrals, so both entities are expected to share the attribute name.
                        bo.SetAttribute(HOSPITALIZATION.sichProcessingStatus, processingStatus);
                        funcSaves.Add(SaveProcess.Create(bo));
                    }
                    // All changed objects are saved in one batch after every attribute has been
                    // set.
                    GroupProcess.Run(funcSaves, false);
                    break;
            }
            if (f != null)
            {
                process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", f));
                process.SendOnServer = false;
            }
        }

        /// <summary>
        /// Keys for which the platform calls Notify; only opening forms of the module's entities is
        /// watched.
        /// </summary>
        public override System.Collections.Generic.List<ProcessKey> GetNotifyKeys()
        {
            var ret = base.GetNotifyKeys();
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.HOSPITALIZATION_REFERRAL"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.CANCEL_HOSPITALIZATION_REFERRAL"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.HOSPITALIZATION"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.MOTION_IN_HOSPITAL"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.LPU_VISITS_PLAN"));
            ret.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.VMP_REFERRAL"));
            return ret;
        }

        public override void Notify(NotifyStage stage, VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
            base.Notify(stage, process, processOutput);
            // Forms are chosen only in the Render stage; other stages just run the base logic.
            if (stage == NotifyStage.Render)
            {
                if (process.Name == "COMMAND_OPEN_FORM" && process.Object is BaseObject)
                {
                    // The form is built and shown on the client, so the open request is not
                    // forwarded to the server.
                    process.SendOnServer = false;
                    IForm f = null;
                    var bo = process.Object as BaseObject;
                    // A null or different context leaves f null, so the object is not opened by
                    // this module and another module may handle it.
                    var context = process.GetParameter("Context") as string;
                    switch (bo.Description.Name)
                    {
                        case "ISZL.HOSPITALIZATION_REFERRAL":
                            // Referrals and hospitalizations also open in "readonly" context; the
                            // other entities need exactly the module context.
                            if (context == Context || context == "readonly")
                            {
                                if (bo.IsNew)
                                {
                                    var re = (HOSPITALIZATION_REFERRAL)bo;
                                    // New referrals created from this module get CreatePlace 0
                                    // when not already set, marking where the record was created.
                                    if (re.CreatePlace.IsNull) re.CreatePlace.Value = 0;
                                }
                                f = new HospitalizationReferralForm();
                            }
                            break;
                        case "ISZL.CANCEL_HOSPITALIZATION_REFERRAL":
                            if (context == Context)
                            {
                                if (bo.IsNew)
                                {
                                    var re = (CANCEL_HOSPITALIZATION_REFERRAL)bo;
                                    // Same default as for hospitalization referrals.
                                    if (re.CreatePlace.IsNull) re.CreatePlace.Value = 0;
                                }
                                f = new CancelHospitalizationReferralForm();
                            }
                            break;
                        case "ISZL.HOSPITALIZATION":
                            if (context == Context || context == "readonly") f = new HospitalizationForm();
                            break;
                        case "ISZL.MOTION_IN_HOSPITAL":
                            if (context == Context) f = new MotionInHospitalForm();
                            break;
                        case "ISZL.LPU_VISITS_PLAN":
                            if (context == Context) f = new LpuVisitsPlanForm();
                            break;
                        case "ISZL.VMP_REFERRAL":
                            if (context == Context) f = new VmpReferralForm();
                            break;
                    }
                    if (f != null)
                    {
                        // Keeps data a form may already have assigned itself; otherwise binds the
                        // object being opened.
                        if (f.Data == null) f.Data = bo;
                        f.SchemaComponent = this;
                        // The nested open-form process carries the prepared form, which the
                        // platform then displays.
                        process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", f));
                    }
                }
            }
        }


        /// <summary>
        /// Called before loading; without a configured organization the hidden filters and MO/SMO
        /// filters would have nothing to compare with, so loading is refused with a warning.
        /// </summary>
        public bool CanLoad()
        {
            if (LocalConfiguration.Smo == null)
            {
                MessageBox.Show($"У пользователя не установлена СМО. Клиентский модуль {CI.Key.ComponentName} не может быть загружен.", "Загрузка клиентских модулей", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the "Отобрать" toggle for hospitalizations and referrals; other objects get no
        /// commands from here.
        /// </summary>
        public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            if (bo is HOSPITALIZATION || bo is HOSPITALIZATION_REFERRAL)
            {
                // This plain command, carrying only the process name, is what non-context requests
                // add.
                var command = ProcessCommand.CreateForObject("Отобрать", SwitchProcessingStatus);
                if (requestType == CommandsRequestType.Context)
                {
                    // For the context menu a concrete process is built so the target status can be
                    // attached as a parameter.
                    var process = new VCLib.Common.Process(SwitchProcessingStatus);
                    command = ProcessCommand.CreateForObject("Отобрать", process);
                    // Read as a nullable int: null means never marked.
                    var processingStatus = (int?)bo.GetAttribute(HOSPITALIZATION.sichProcessingStatus);
                    // Shown as checked only when the status is 0, the "marked" value.
                    command.IsChecked = Equals(processingStatus, 0);

                    // Status 1 hides the command; null, 0 and any other value show it.
                    if (processingStatus is not 1)
                        collection.AddToMenu(command);

                    // The parameter holds the value after the click. Examples: status null gives
                    // unchecked and sends 0; status 0 gives checked and sends null; status 1 is
                    // hidden yet still carries 0.
                    if (processingStatus == 0)
                        processingStatus = null;
                    else
                        processingStatus = 0;

                    process.SetParameterValue("ProcessingStatus", processingStatus);
                }
                else
                {
                    // For non-context requests the command is always added, without a precomputed
                    // status.
                    collection.AddToMenu(command);
                }
            }
        }
    }
}
