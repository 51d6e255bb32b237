/*
 * Builds the appeal-journal menu for call-center operators and administrators, and handles a few
 * appeal actions on the client. InitializeModule checks which sibling role modules are loaded and,
 * from that, adds list commands over APPEAL_TO_CALL_CENTER, each with a hidden filter made from
 * shared pieces such as the not-deleted test. Initialize must run first, because the organisation
 * type read at the end of InitializeModule comes from the ParametersHolder component it looks up.
 * Prepare handles the two processes registered in GetProcessKeys, DefineCommands decides which
 * appeal commands a menu offers, and the two static helpers move APPEAL_FILE content between the
 * database and local files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Holders;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Processes;
using VCLib.Client;
using VCLib.Client.DataForms.Administration;
using VCLib.Common;
using VCLib.Entities.Processes;
using FILE = VCLib.Entities.FILE;
using Path = PriteTra.Expression.Path;
using Process = VCLib.Common.Process;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess;

namespace ZENDEZO.Client
{
    public abstract partial class CallCenterBaseClientModule : ClientModuleBase, ICommandsProvider
    {
        #region *** Поля ***

        /// <summary>
        /// Condition placed inside the status-row exists check of the main operator list through
        /// GetAppealStatusLexem. It starts empty and gets its conditions only in the
        /// organisation-type switch at the end of InitializeModule.
        /// </summary>
        private readonly Criteria _existsLinkCrit = new Criteria();

        /// <summary>
        /// List context names. They are set on the list parameters in InitializeModule and matched
        /// again in DefineCommands, so renaming one here changes which commands a list offers.
        /// Operator lists use AppealOperator, administrator lists use AdminAppealsContext, and the
        /// deleted list uses ContextAppealsDeleted.
        /// </summary>
        public const string AppealOperator = "appealOperator";
        public const string ContextAppealsDeleted = "ContextAppealsDeleted";
        public const string AdminAppealsContext = "AdminAppealsContext";

        /// <summary>
        /// Static and assignable. IsLoaded asks ClientModulesProcessor whether a module with this
        /// key is loaded.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ZENDEZO", "CallCenterBaseClientModule");
        /// <summary>
        /// Set in Initialize and read in InitializeModule to reach the ParametersHolder and its
        /// organisation type. It stays null until Initialize has run.
        /// </summary>
        private ComponentInfo _parametersHolderCI;

        /// <summary>
        /// Captions of the incoming-appeal lists. The self caption is used for appeals last changed
        /// within the user's own organisation. Of the other two, the Smo one goes to the
        /// second-level Tfoms operator and the Tfoms one to the Smo roles that see these lists.
        /// </summary>
        public const string InAppealsSelfCaption = "Входящие обращения";
        public const string InAppealsFromTfomsCaption = "Входящие обращения из ТФОМС";
        public const string InAppealsFromSmoCaption = "Входящие обращения из СМО";

        #endregion

        #region *** Вычисляемые свойства ***

        /// <summary>
        /// Built anew on every read from the current user's DictInsuranceAgent. A filter using it
        /// matches a row whose user has the same agent as the current user, not only a row of the
        /// current user.
        /// </summary>
        public BaseObjectOperand DictInsuranceAgentOperand => new BaseObjectOperand(LocalConfiguration.CurrentUser.DictInsuranceAgent);

        /// <summary>
        /// Path from an appeal to the user who last changed it, typed as USERS. The in-progress
        /// lists compare it with CURRENT_USER.
        /// </summary>
        public Path LastStatusPath => new Path(APPEAL_TO_CALL_CENTER.sipChangedUser, new StepAs(USERS.EntityName));

        #endregion

        #region *** Конструкторы ***

        /// <summary>
        /// Abstract base; concrete role modules derive from it and supply AppendOrgPath.
        /// </summary>
        protected CallCenterBaseClientModule() : base()
        {

        }

        #endregion

        #region *** Методы ***

        #region *** Реализация ***

        /// <summary>
        /// Extends a path that ends at a user so that it reaches the value compared with
        /// ParametersHolder.StepCurrentOrganization. Every call in this class feeds its result
        /// straight into such a comparison, so the returned path must end at that organisation
        /// value.
        /// </summary>
        protected abstract Path AppendOrgPath(Path path);

        public override void Initialize(ComponentInfo info)
        {
            base.Initialize(info);
            // Looks up the ParametersHolder component once; InitializeModule depends on this
            // having happened.
            _parametersHolderCI = info.Provider.GetComponentInfo(ParametersHolder.Key);
        }

        public static bool IsLoaded()
        {
            // True when a module registered under Key is loaded.
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }

        #endregion

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            // The toolbar button depends only on the CanFindInsured entry being non-null; its
            // value is never inspected, so any non-null value enables it.
            if (features["CanFindInsured"] != null)
            {
                // The button opens the FindInsuredForm process and takes its icon from a resource
                // of the ISZL.Client assembly.
                var tsCmds = commands.GetCollection("ТулбарДляДокторов");
                tsCmds.AddToToolBar(new ProcessCommand("Колл-центр", "FindInsuredForm"), "ISZL.Client", "ISZL.Client.Resources.document_revert.ico", CommandDisplayStyle.ImageAndText);
            }
            // Registers a placement that ties the journal collection to the SetTreeLinks process,
            // in the global placement list.
            var treeViewLinksProcess = new CommandPlacement("Журнал обращений", "SetTreeLinks", string.Empty);
            PriteTra.Client.Configuration.CommandPlacements.Add(treeViewLinksProcess);
            // Every list command below is appended to this one collection, in the order the code
            // builds them.
            var colOwnerCol = commands.GetCollection("Журнал обращений");
            Criteria deletedCrit;
            {
                // Not-deleted test: siaDeleted is null or false. This single instance is added to
                // most lists below, so changing it changes all of them. The expiring-term list
                // builds its own copies instead.
                deletedCrit = new Criteria(ConditionType.Or);
                deletedCrit.Add(new Criterion(new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.siaDeleted),
                    new ConstOperand(null)));
                deletedCrit.Add(new Criterion(new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.siaDeleted),
                    new ConstOperand(false)));
            }

            // Main journal list, shown for every role. Its context follows the administrator
            // module, and that context also steers the command menu in DefineCommands.
            var appealsLinkProp = new StandardListFormParameters
            {
                Caption = "Обращения",
                Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                MultiSelect = true,
                StyleType = "COLOR_TYPE",
                Context = CallCenterAdminClientModule.IsLoaded() ? AdminAppealsContext : AppealOperator,
            };
            var appealCrit = new Criteria();
            appealCrit.Add(deletedCrit);
            if (!CallCenterAdminClientModule.IsLoaded())
            {
                // Non-administrators see an appeal only when it has at least one APPEAL_STATUSES
                // row that meets cr.
                var existAppStatusCrit = new CriterionChildExists
                {
                    Path = new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sicAppealStatusess),
                    EntityName = ZENDEZO.Entities.APPEAL_STATUSES.EntityName
                };
                var cr = new Criteria();
                // First-level operators of either organisation match status rows by person: the
                // row's user is the current user, or that user has the same insurance agent as the
                // current user. Other roles match by organisation through AppendOrgPath.
                if (CallCenterFondFirstLevelOperatorClientModule.IsLoaded() || CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
                {
                    var agCr = new Criteria(ConditionType.Or);
                    agCr.Add(new Criterion(
                        new Path(ZENDEZO.Entities.APPEAL_STATUSES.sipUsers),
                        new ParamHolderParam(new StepString("CURRENT_USER"))));
                    agCr.Add(new Criterion(
                        new Path(
                            ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                            new StepAs(ZENDEZO.Entities.USERS.EntityName),
                            ZENDEZO.Entities.USERS.sipDictInsuranceAgent),
                        DictInsuranceAgentOperand));
                    cr.Add(agCr);
                }
                else
                {
                    cr.Add(new Criterion(
                        AppendOrgPath(new Path(ZENDEZO.Entities.APPEAL_STATUSES.sipUsers)),
                        new ParamHolderParam(ParametersHolder.StepCurrentOrganization)));
                }
                // The base returns _existsLinkCrit, which holds no conditions at this point. The
                // switch at the end of this method adds them to that same object.
                cr.Add(GetAppealStatusLexem());
                existAppStatusCrit.Condition = cr;
                appealCrit.Add(existAppStatusCrit);
            }
            else
            {
                // Administrators see every appeal whose status is not Close; the trailing true
                // negates the comparison.
                appealCrit.Add(new Criterion(new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sichStatus), new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Close, APPEAL_TO_CALL_CENTER.EntityName, "Status"), true));
            }
            appealsLinkProp.HiddenFilterLexem = appealCrit;
            colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(appealsLinkProp)));

            // Incoming lists exist only for the second-level Tfoms operator and the three Smo
            // operator levels.
            if (CallCenterFondSecondLevelOperatorClientModule.IsLoaded() ||
                CallCenterSmoFirstLevelOperatorClientModule.IsLoaded() ||
                CallCenterSmoSecondLevelOperatorClientModule.IsLoaded() ||
                CallCenterSmoThirdLevelOperatorClientModule.IsLoaded())
            {
                // список обращений, которые находится в статусе В работе в ТФОМС или СМО
                var inAppealsProp = new StandardListFormParameters
                {
                    Caption =
                        InAppealsSelfCaption,
                    Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                    MultiSelect = true,
                    StyleType = "COLOR_TYPE",
                    Context = AppealOperator,
                };

                // Shared core of both incoming lists: not deleted, no accepted value, no close
                // date, and a status that depends on the role.
                var inAppealsCrit = new Criteria();
                inAppealsCrit.Add(deletedCrit);

                inAppealsCrit.Add(new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.siaAcceptedAppeal),
                    new ConstOperand(null)));

                inAppealsCrit.Add(new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.siaDateClose),
                    new ConstOperand(null)));

                // The second-level Tfoms operator needs status OnSecondLevelTfoms. For Smo roles,
                // each loaded level adds its own status condition to this group: the first level
                // adds OnShippingTfomsSmo, then the second level adds OnSecondLevelSmo, or, only
                // when the second level is not loaded, the third level adds OnThirdLevelSmo.
                if (CallCenterFondSecondLevelOperatorClientModule.IsLoaded())
                {
                    inAppealsCrit.Add(new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                        new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnSecondLevelTfoms, APPEAL_TO_CALL_CENTER.EntityName, "Status")));
                }
                else if (
                    CallCenterSmoFirstLevelOperatorClientModule.IsLoaded() ||
                    CallCenterSmoSecondLevelOperatorClientModule.IsLoaded() ||
                    CallCenterSmoThirdLevelOperatorClientModule.IsLoaded())
                {
                    if (CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
                    {
                        inAppealsCrit.Add(new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnShippingTfomsSmo, APPEAL_TO_CALL_CENTER.EntityName, "Status")));
                    }
                    if (CallCenterSmoSecondLevelOperatorClientModule.IsLoaded())
                    {
                        inAppealsCrit.Add(new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnSecondLevelSmo, APPEAL_TO_CALL_CENTER.EntityName, "Status")));
                    }
                    else if (CallCenterSmoThirdLevelOperatorClientModule.IsLoaded())
                    {
                        inAppealsCrit.Add(new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnThirdLevelSmo, APPEAL_TO_CALL_CENTER.EntityName, "Status")));
                    }
                    // Organisation restriction for the Smo roles. The base returns true == true,
                    // which every row meets; subclasses may override it.
                    inAppealsCrit.Add(GetAppealOrganizationLexem());
                }

                // Own incoming list: the core plus the last changing user's organisation equal to
                // the current one.
                var inAppealsCrit1 = new Criteria();
                inAppealsCrit1.Add(inAppealsCrit);
                inAppealsCrit1.Add(new Criterion(AppendOrgPath(new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipChangedUser)),
                    new ParamHolderParam(ParametersHolder.StepCurrentOrganization)));
                inAppealsProp.HiddenFilterLexem = inAppealsCrit1;
                colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(inAppealsProp)));


                // список обращений, которые пришли из ТФОМС, в статусе В работе
                var inFondAppealsProp = new StandardListFormParameters
                {
                    Caption =
                        CallCenterFondSecondLevelOperatorClientModule.IsLoaded()
                            ? InAppealsFromSmoCaption
                            : InAppealsFromTfomsCaption,
                    Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                    MultiSelect = true,
                    StyleType = "COLOR_TYPE",
                    Context = AppealOperator,
                };

                // Other-organisation incoming list: the same core, but the last changing user's
                // organisation must differ from the current one, because the trailing true negates
                // the test. The two incoming lists differ only in that test. The caption reads
                // from Smo for the second-level Tfoms operator and from Tfoms for Smo roles.
                var inFondAppealsCrit = new Criteria();
                inFondAppealsCrit.Add(inAppealsCrit);

                inFondAppealsCrit.Add(new Criterion(AppendOrgPath(new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipChangedUser)),
                    new ParamHolderParam(ParametersHolder.StepCurrentOrganization), true));
                inFondAppealsProp.HiddenFilterLexem = inFondAppealsCrit;
                colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(inFondAppealsProp)));
            }

            // Operator lists; administrators get the else branch instead.
            if (!CallCenterAdminClientModule.IsLoaded())
            {
                var inProgressProp = new StandardListFormParameters
                {
                    Caption = "В работе",
                    Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                    MultiSelect = true,
                    StyleType = "COLOR_TYPE",
                    Context = AppealOperator,
                };
                // In progress: not deleted, status Operating, and last changed by the current user
                // or by a user with the same insurance agent.
                var inPrCrit = new Criteria();

                inPrCrit.Add(deletedCrit);
                inPrCrit.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                        new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Operating, APPEAL_TO_CALL_CENTER.EntityName, "Status")));

                var inPrCr = new Criteria(ConditionType.Or);
                // Either user test is enough, because this group is an OR.
                inPrCr.Add(new Criterion(LastStatusPath, new ParamHolderParam(new StepString("CURRENT_USER"))));
                inPrCr.Add(new Criterion(
                    new Path(
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipChangedUser,
                        new StepAs(ZENDEZO.Entities.USERS.EntityName),
                        ZENDEZO.Entities.USERS.sipDictInsuranceAgent),
                    DictInsuranceAgentOperand));
                inPrCrit.Add(inPrCr);

                inProgressProp.HiddenFilterLexem = inPrCrit;
                colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(inProgressProp)));


                var forRewriteProp = new StandardListFormParameters
                {
                    Caption = "На доработку",
                    Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                    MultiSelect = true,
                    StyleType = "COLOR_TYPE",
                    Context = AppealOperator,
                };
                // For rework: the in-progress conditions plus at least one status row with status
                // ToBeReworked, so it narrows the in-progress list.
                var inProgressCrit = new Criteria();
                inProgressCrit.Add(deletedCrit);
                inProgressCrit.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                        new ChoiceOperand(
                            (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Operating, APPEAL_TO_CALL_CENTER.EntityName, "Status")));
                var inCrCr = new Criteria(ConditionType.Or);
                inCrCr.Add(new Criterion(
                    LastStatusPath,
                    new ParamHolderParam(new StepString("CURRENT_USER"))));
                inCrCr.Add(new Criterion(
                    new Path(
                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipChangedUser,
                        new StepAs(ZENDEZO.Entities.USERS.EntityName),
                        ZENDEZO.Entities.USERS.sipDictInsuranceAgent),
                    DictInsuranceAgentOperand));
                inProgressCrit.Add(inCrCr);
                var exAppStatusCrit = new CriterionChildExists
                {
                    Path = new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sicAppealStatusess),
                    EntityName = ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                    Condition = new Criterion(
                        new Path(ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                        new ChoiceOperand(
                            (int)APPEAL_STATUSES.StatusAppealStatuses.ToBeReworked, APPEAL_STATUSES.EntityName, "Status"
                            ))
                };
                inProgressCrit.Add(exAppStatusCrit);
                forRewriteProp.HiddenFilterLexem = inProgressCrit;
                colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(forRewriteProp)));

                var transferedAppealsProp = new StandardListFormParameters
                {
                    Caption = "Переадресованные обращения",
                    Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                    MultiSelect = true,
                    StyleType = "COLOR_TYPE",
                    Context = AppealOperator,
                };
                // Redirected: not deleted, a status row by the current user whose status is one of
                // four handover statuses, and the accepting user's organisation equal to the
                // current one.
                var trCrit = new Criteria();
                trCrit.Add(deletedCrit);

                exAppStatusCrit = new CriterionChildExists
                {
                    Path = new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sicAppealStatusess),
                    EntityName = ZENDEZO.Entities.APPEAL_STATUSES.EntityName
                };
                var crit = new Criteria();
                crit.Add(new Criterion(
                    new Path(ZENDEZO.Entities.APPEAL_STATUSES.sipUsers),
                    new ParamHolderParam(new StepString("CURRENT_USER"))));
                // Any one of these four row statuses is enough; the row's user must still be the
                // current user.
                var orCrit = new Criteria(ConditionType.Or);
                orCrit.Add(new Criterion(
                    new Path(ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                    new ChoiceOperand(
                        (int)APPEAL_STATUSES.StatusAppealStatuses.Transfered, APPEAL_STATUSES.EntityName, "Status")));
                orCrit.Add(new Criterion(
                    new Path(ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                    new ChoiceOperand(
                        (int)APPEAL_STATUSES.StatusAppealStatuses.Foronsideration, APPEAL_STATUSES.EntityName, "Status")));
                orCrit.Add(new Criterion(
                    new Path(ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                    new ChoiceOperand(
                        (int)APPEAL_STATUSES.StatusAppealStatuses.TransferredToAnotherDepartment, APPEAL_STATUSES.EntityName, "Status")));
                orCrit.Add(new Criterion(
                    new Path(ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                    new ChoiceOperand(
                        (int)APPEAL_STATUSES.StatusAppealStatuses.ReferredToSmo, APPEAL_STATUSES.EntityName, "Status")));
                crit.Add(orCrit);

                exAppStatusCrit.Condition = crit;
                trCrit.Add(exAppStatusCrit);
                trCrit.Add(new Criterion(AppendOrgPath(new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipAcceptedUser)),
                    new ParamHolderParam(ParametersHolder.StepCurrentOrganization)));
                transferedAppealsProp.HiddenFilterLexem = trCrit;
                colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(transferedAppealsProp)));
            }
            else // для администратора КЦ
            {
                // Administrator list: appeals not deleted and not closed, with at least one
                // ToBeReworked status row. Unlike the operator version, there is no
                // Operating-status test and no user test.
                var forRewriteProp = new StandardListFormParameters
                {
                    Caption = "Отправленные на доработку",
                    Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                    MultiSelect = true,
                    StyleType = "COLOR_TYPE",
                    Context = AdminAppealsContext,
                };
                var inProgressCrit = new Criteria();
                inProgressCrit.Add(deletedCrit);
                inProgressCrit.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                        new ChoiceOperand(
                            (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Close, APPEAL_TO_CALL_CENTER.EntityName, "Status"),
                        true));
                var exAppStatusCrit = new CriterionChildExists
                {
                    Path = new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sicAppealStatusess),
                    EntityName = ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                    Condition = new Criterion(
                        new Path(ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                        new ChoiceOperand(
                            (int)APPEAL_STATUSES.StatusAppealStatuses.ToBeReworked, APPEAL_STATUSES.EntityName, "Status"
                            ))
                };
                inProgressCrit.Add(exAppStatusCrit);
                forRewriteProp.HiddenFilterLexem = inProgressCrit;
                colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(forRewriteProp)));

                var closeProp = new StandardListFormParameters
                {
                    Caption = "Закрытые",
                    Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                    MultiSelect = true,
                    StyleType = "COLOR_TYPE",
                    Context = AdminAppealsContext,
                };
                // Closed: status Close and not deleted.
                var closeCrit = new Criteria();
                closeCrit.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                        new ChoiceOperand(
                            (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Close, APPEAL_TO_CALL_CENTER.EntityName, "Status")));
                closeCrit.Add(deletedCrit);
                closeProp.HiddenFilterLexem = closeCrit;
                colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(closeProp)));
            }

            // Expiring-term list: an OR of two groups that differ by how the appeal came in.
            // Appeals that did not come by MedinsPhone or HotLinePhone match when the plan-date
            // day difference is 3 or less. Appeals by either of those phones match only when it is
            // 0 or less. Example: a difference of 2 lists a written appeal but not a phone one.
            var daysProp = new StandardListFormParameters
            {
                Caption = "Истекает срок",
                Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                MultiSelect = true,
                StyleType = "COLOR_TYPE",
                Context = CallCenterAdminClientModule.IsLoaded() ? AdminAppealsContext : AppealOperator,
            };
            var daysCrit = new Criteria(ConditionType.Or);
            var daysCrit1 = new Criteria();
            #region Условие принудительного закрытия
            // Written appeals whose term is three days or less away on the DateTimeDiff scale
            // (current date against plan date). The second plan date, siaDataPlan2, wins when it
            // is set. When it is null, siaDataPlan is used instead. The two inner groups are
            // exclusive because one requires siaDataPlan2 to be non-null and the other requires it
            // to be null.
            var addCrit = new Criteria(ConditionType.Or);
            // First group: appeals not received by the two phone ways, with a three-day threshold.
            var cr1 = new Criteria();
            cr1.Add(new Criterion(new Path(APPEAL_TO_CALL_CENTER.siaDataPlan2),
                new ConstOperand(null), true));
            cr1.Add(new Criterion(
                new DateTimeDiff(
                    new LexemList
                        {
                            new ConstOperand("Day"),
                            new ParamHolderParam(new StepString("CURRENT_DATE")),
                            new Path(APPEAL_TO_CALL_CENTER.siaDataPlan2)
                        }),
                new ConstOperand(3),
                CriterionOperator.LessOrEqual));
            addCrit.Add(cr1);
            var cr2 = new Criteria();
            cr2.Add(new Criterion(new Path(APPEAL_TO_CALL_CENTER.siaDataPlan2), new ConstOperand(null)));
            cr2.Add(new Criterion(
                new DateTimeDiff(
                    new LexemList
                        {
                            new ConstOperand("Day"),
                            new ParamHolderParam(new StepString("CURRENT_DATE")),
                            new Path(APPEAL_TO_CALL_CENTER.siaDataPlan)
                        }),
                new ConstOperand(3),
                CriterionOperator.LessOrEqual));
            addCrit.Add(cr2);
            daysCrit1.Add(addCrit);
            #endregion
            // Its own not-deleted group, with the same test as deletedCrit.
            var delCr1 = new Criteria(ConditionType.Or);
            delCr1.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                    new ConstOperand(null)));
            delCr1.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                    new ConstOperand(false)));
            daysCrit1.Add(delCr1);
            // Both how-tests are negated, so sichHow must be neither MedinsPhone nor HotLinePhone.
            daysCrit1.Add(new Criterion(
                new Path(APPEAL_TO_CALL_CENTER.sichHow),
                new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.WayAppealToCallCenter.MedinsPhone, APPEAL_TO_CALL_CENTER.EntityName, "How"),
                true));
            daysCrit1.Add(new Criterion(
                new Path(APPEAL_TO_CALL_CENTER.sichHow),
                new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.WayAppealToCallCenter.HotLinePhone, APPEAL_TO_CALL_CENTER.EntityName, "How"),
                true));
            // Open appeals only: no close date.
            daysCrit1.Add(new Criterion(
                new Path(APPEAL_TO_CALL_CENTER.siaDateClose),
                new ConstOperand(null)));
            // Operators see only appeals they last changed themselves and that are in Operating
            // status. Administrators see every appeal that passes the date and way tests.
            if (!CallCenterAdminClientModule.IsLoaded())
            {
                daysCrit1.Add(
                    new Criterion(
                        new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipChangedUser),
                        new ParamHolderParam(new StepString("CURRENT_USER"))));
                daysCrit1.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                        new ChoiceOperand(
                            (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Operating, APPEAL_TO_CALL_CENTER.EntityName, "Status")));
            }
            daysCrit.Add(daysCrit1);

            // Second group: phone appeals, with a zero-day threshold.
            var daysCrit2 = new Criteria();

            var addCrit1 = new Criteria(ConditionType.Or);
            // Same plan-date choice as the first group: siaDataPlan2 first, and siaDataPlan when
            // it is null. The threshold is 0, so a difference of 1 fails and 0 or below passes.
            var cr3 = new Criteria();
            cr3.Add(new Criterion(
                new Path(APPEAL_TO_CALL_CENTER.siaDataPlan2),
                new ConstOperand(null),
                true));
            cr3.Add(new Criterion(
                new DateTimeDiff(
                    new LexemList
                        {
                            new ConstOperand("Day"),
                            new ParamHolderParam(new StepString("CURRENT_DATE")),
                            new Path(APPEAL_TO_CALL_CENTER.siaDataPlan2)
                        }),
                new ConstOperand(0),
                CriterionOperator.LessOrEqual));
            addCrit1.Add(cr3);
            var cr4 = new Criteria();
            cr4.Add(new Criterion(
                new Path(APPEAL_TO_CALL_CENTER.siaDataPlan2),
                new ConstOperand(null)));
            cr4.Add(new Criterion(
                new DateTimeDiff(
                    new LexemList
                        {
                            new ConstOperand("Day"),
                            new ParamHolderParam(new StepString("CURRENT_DATE")),
                            new Path(APPEAL_TO_CALL_CENTER.siaDataPlan)
                        }),
                new ConstOperand(0),
                CriterionOperator.LessOrEqual));
            addCrit1.Add(cr4);
            daysCrit2.Add(addCrit1);

            var delCr2 = new Criteria(ConditionType.Or);
            delCr2.Add(new Criterion(
                new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                new ConstOperand(null)));
            delCr2.Add(new Criterion(new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                new ConstOperand(false)));
            daysCrit2.Add(delCr2);
            // Here the how-tests are joined by OR and not negated: the appeal came by MedinsPhone
            // or HotLinePhone, the opposite of the first group's test.
            var howCr = new Criteria(ConditionType.Or);
            howCr.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.sichHow),
                    new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.WayAppealToCallCenter.MedinsPhone, APPEAL_TO_CALL_CENTER.EntityName, "How")));
            howCr.Add(new Criterion(
                new Path(APPEAL_TO_CALL_CENTER.sichHow),
                new ChoiceOperand((int)APPEAL_TO_CALL_CENTER.WayAppealToCallCenter.HotLinePhone, APPEAL_TO_CALL_CENTER.EntityName, "How")));
            daysCrit2.Add(howCr);
            daysCrit2.Add(new Criterion(
                new Path(APPEAL_TO_CALL_CENTER.siaDateClose),
                new ConstOperand(null)));
            // Same operator-only restriction as in the first group.
            if (!CallCenterAdminClientModule.IsLoaded())
            {
                daysCrit2.Add(
                    new Criterion(
                        new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipChangedUser),
                        new ParamHolderParam(new StepString("CURRENT_USER"))));
                daysCrit2.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                        new ChoiceOperand(
                            (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Operating, APPEAL_TO_CALL_CENTER.EntityName, "Status")));
            }
            daysCrit.Add(daysCrit2);
            daysProp.HiddenFilterLexem = daysCrit;
            colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(daysProp)));

            // Deleted list with its own context, which DefineCommands uses to offer administrators
            // restore instead of delete.
            var deletedProp = new StandardListFormParameters
            {
                Caption = "Удаленные",
                Entity = ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName,
                MultiSelect = true,
                StyleType = "COLOR_TYPE",
                Context = ContextAppealsDeleted,
            };
            // Operators see a deleted appeal only when one of its status rows has a user belonging
            // to the current organisation. Administrators see every deleted appeal.
            if (!CallCenterAdminClientModule.IsLoaded())
            {
                var delCrit = new Criteria();
                delCrit.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                        new ConstOperand(true)));
                var existAppStatusCrit = new CriterionChildExists
                {
                    Path = new Path(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sicAppealStatusess),
                    EntityName = ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                    Condition =
                        new Criterion(
                            AppendOrgPath(new Path(ZENDEZO.Entities.APPEAL_STATUSES.sipUsers)),
                            new ParamHolderParam(ParametersHolder.StepCurrentOrganization))
                };
                delCrit.Add(existAppStatusCrit);
                deletedProp.HiddenFilterLexem = delCrit;
            }
            else
            {
                deletedProp.HiddenFilterLexem = new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                        new ConstOperand(true));
            }
            colOwnerCol.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(deletedProp)));

            // Needs _parametersHolderCI from Initialize. The organisation type decides which
            // status rows _existsLinkCrit excludes.
            var holder = _parametersHolderCI.Get<ParametersHolder>();
            switch (holder.OrganizationType)
            {
                // Tfoms users: status rows in OnShippingTfomsSmo, OnSecondLevelTfoms or
                // OnThirdLevelTfoms do not count when looking for a matching row.
                case OrganizationType.FOND :
                    _existsLinkCrit.Add(new Criterion(new Path(APPEAL_STATUSES.sichStatus),
                        new ChoiceOperand((int)APPEAL_STATUSES.StatusAppealStatuses.OnShippingTfomsSmo, APPEAL_STATUSES.EntityName, "Status"), true));
                    _existsLinkCrit.Add(new Criterion(new Path(APPEAL_STATUSES.sichStatus),
                        new ChoiceOperand((int)APPEAL_STATUSES.StatusAppealStatuses.OnSecondLevelTfoms, APPEAL_STATUSES.EntityName, "Status"), true));
                    _existsLinkCrit.Add(new Criterion(new Path(APPEAL_STATUSES.sichStatus),
                        new ChoiceOperand((int)APPEAL_STATUSES.StatusAppealStatuses.OnThirdLevelTfoms, APPEAL_STATUSES.EntityName, "Status"), true));
                    break;
                // Smo users: only WorkInSmo rows do not count.
                case OrganizationType.SMO:
                    _existsLinkCrit.Add(new Criterion(new Path(APPEAL_STATUSES.sichStatus),
                        new ChoiceOperand((int)APPEAL_STATUSES.StatusAppealStatuses.WorkInSmo, APPEAL_STATUSES.EntityName, "Status"), true));
                    break;
                // Any other type shows a warning and adds the always-false 1 == 0. While the base
                // GetAppealStatusLexem is in use, the status-row check of the main operator list
                // can then never match, so that list stays empty; loading still continues.
                default:
                    MessageBox.Show($"Ошибка создания скрытого фильтра списков обращений в КЦ. Модуль {this.CI.Key.ComponentName} загружен с ошибкой, некоторые списки обращений могут быть пусты.\r\nУ пользователя КЦ выбрана неверная организация. Пользователь КЦ может быть сотрудником ТФОМС или СМО.", "Загрузка клиентских модулей", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _existsLinkCrit.Add(new Criterion(new ConstOperand(1), new ConstOperand(0)));
                    break;
            }
        }

        /// <summary>
        /// Condition added to the status-row check of the main operator list, and overridable. The
        /// base returns the shared _existsLinkCrit object itself.
        /// </summary>
        public virtual ILexem GetAppealStatusLexem()
        {
            return _existsLinkCrit;
        }

        /// <summary>
        /// Default organisation restriction of the Smo incoming lists: a true == true comparison
        /// that every row meets.
        /// </summary>
        public virtual ILexem GetAppealOrganizationLexem()
        {
            return new Criterion(new ConstOperand(true), new ConstOperand(true));
        }

        public override List<ProcessKey> GetProcessKeys()
        {
            // Adds the keys of the two processes Prepare handles: opening an APPEAL_THEME form,
            // and MoveAppealBack on appeals.
            var l = base.GetProcessKeys();

            l.Add(new ProcessKey("COMMAND_OPEN_FORM", ZENDEZO.Entities.APPEAL_THEME.EntityName));

            l.Add(new ProcessKey("MoveAppealBack", ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.EntityName));

            return l;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);
            // Passed on to any form opened below; may be null.
            var context = process.GetParameter("Context") as string;

            // bo stays null when the process object is not a BaseObject.
            BaseObject bo = null;
            if (process.Object is BaseObject)
                bo = (BaseObject)process.Object;
            switch (process.Name)
            {
                case "MoveAppealBack":
                    // Set before anything else, so the process stops here even when nothing is
                    // selected or the prompt gets no answer.
                    process.StopProcessing = true;
                    // IDs of every selected appeal; objects of other types are dropped by OfType.
                    var aList = process.ExtractProcessObjects<APPEAL_TO_CALL_CENTER>().OfType<APPEAL_TO_CALL_CENTER>().Select(a => a.AppealToCallCenterID.Value).ToList();
                    if (aList.Count > 0)
                    {
                        // Asks for one string, keyed by its prompt text; the same text is the key
                        // used to read the answer below.
                        var listComment = new List<UserQueryOperand>{new UserQueryOperand(DataType.String, "Комментарий администратора")};
                        var resComment = UserQueryOperand.ResolveUserQueryOperands(listComment);
                        // No answer, or a different number of answers than prompts, ends with a
                        // message and moves nothing.
                        if (resComment == null || listComment.Count != resComment.Count)
                        {
                            MessageBox.Show("Повторите попытку, заполнив поле.");
                            return;
                        }
                        // The answer comes back as a ConstOperand whose Obj holds the string.
                        var comment = (string)((ConstOperand)resComment["Комментарий администратора"]).Obj;
                        // One call moves all collected appeals back with the same comment.
                        MoveAppealBackProcess.Run(aList, comment);
                    }
                    return;
                case "COMMAND_OPEN_FORM":
                    // Handled on the client only.
                    process.SendOnServer = false;
                    PriteTra.UI.Common.IForm frm = null;
                    // Only APPEAL_THEME gets a form. For any other entity frm stays null and no
                    // nested open-form process is added.
                    switch (bo.Description.Name)
                    {
                        case ZENDEZO.Entities.APPEAL_THEME.EntityName :
                            frm = new AutoDataForm();
                            break;
                    }
                    if (frm != null)
                    {
                        frm.Data = bo;
                        frm.SchemaComponent = this;
                        frm.Context = context;
                        // The form is opened by adding a child COMMAND_OPEN_FORM process that
                        // carries it.
                        process.Add(new Process("COMMAND_OPEN_FORM", frm));
                    }
                    break;
            }
        }

        protected virtual void CloseAppeal(APPEAL_TO_CALL_CENTER appeal)
        {
            // Sets the status to Close and saves at once; virtual, so subclasses may replace it.
            appeal.Status.Value = (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Close;
            appeal.Save();
        }

        public virtual void DefineCommands(CommandCollection collection, BaseObject bo, string context,
            CommandsRequestType requestType)
        {
            // Only appeals get a menu here; for any other object the collection is left unchanged.
            var appeal = bo as APPEAL_TO_CALL_CENTER;
            if (appeal != null)
            {
                // The standard new and delete commands are removed for every appeal, whatever the
                // role.
                collection.RemoveByName(BaseObject.NewObjectCommandName);
                collection.RemoveByName(BaseObject.DeleteObjectCommandName);
                // Further commands are added only for administrators, and only when a context is
                // given.
                if (CallCenterAdminClientModule.IsLoaded())
                {
                    if (context != null)
                    {
                        // The deleted list gets restore; any other context gets the
                        // appeal-specific delete.
                        if (context.Equals(ContextAppealsDeleted))
                        {
                            collection.AddToMenu(ProcessCommand.CreateForObject("Восстановить", "RestoreAppeal"));
                        }
                        else
                        {
                            collection.AddToMenu(ProcessCommand.CreateForObject("Удалить", "DeleteAppeal"));
                        }
                        if (context.Equals(AdminAppealsContext))
                        {
                            // For a single-object request, close and move-back are always offered;
                            // for other request types they depend on the status.
                            if (requestType == CommandsRequestType.Object)
                            {
                                collection.AddToMenu(ProcessCommand.CreateForObject("Закрыть обращение", "CloseAppeal"));
                                collection.AddToMenu(ProcessCommand.CreateForObject("Вернуть на доработку", "MoveAppealBack"));
                            }
                            else
                            {
                                // An appeal without a status gets no close or move-back command.
                                if (appeal.Status.IsNull)
                                    return;
                                switch (appeal.Status.Value)
                                {
                                    // Smo-stage statuses: the commands are offered only when the
                                    // result choice is ReferenceSgrssStrah.
                                    case (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnShippingTfomsSmo :
                                    case (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnSecondLevelSmo :
                                    case (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnThirdLevelSmo :
                                        {
                                            if (!appeal.ResultChoice.IsNull && appeal.ResultChoice.Value.Equals((int)APPEAL_TO_CALL_CENTER.ResultAppealToCallCenter.ReferenceSgrssStrah))
                                            {
                                                collection.AddToMenu(ProcessCommand.CreateForObject("Закрыть обращение", "CloseAppeal"));
                                                collection.AddToMenu(ProcessCommand.CreateForObject("Вернуть на доработку", "MoveAppealBack"));
                                            }
                                        }
                                        break;
                                    // These five statuses always get both commands; any status not
                                    // listed, Close included, gets neither.
                                    case (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Transfer :
                                    case (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.ToBeReceived :
                                    case (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.SwodkaNeHop :
                                    case (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.Foronsideration :
                                    case (int)APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter.OnThirdLevelTfoms :
                                        {
                                            collection.AddToMenu(ProcessCommand.CreateForObject("Закрыть обращение", "CloseAppeal"));
                                            collection.AddToMenu(ProcessCommand.CreateForObject("Вернуть на доработку", "MoveAppealBack"));
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void OpenDocument(APPEAL_FILE af)
        {
            // Only the name is fetched; the content is read separately below.
            af.FetchAttributes = new PathsCollection();
            af.FetchAttributes.Add(new Path(FILE.siaName));
            af.Fetch();
            var ext = System.IO.Path.GetExtension(af.Name.Value);
            // A random name plus the original extension keeps earlier copies apart. Example: a
            // Name of report.docx gives something like k3j2h1ab.x5q.docx in the user temp
            // directory, and the final .docx decides which program opens it.
            var name = System.IO.Path.GetRandomFileName() + ext;
            var path = System.IO.Path.Combine(Utils.UserTempDirectory, name);

            byte[] content = null;
            // Content already loaded in memory is used as is; otherwise it is fetched through
            // GetFileContentProcess.
            if (!af.Content.HasValue || af.Content.IsNull)
            {
                content = VCLib.Processes.GetFileContentProcess.Run(af);
            }
            else
            {
                content = (byte[])af.Content.Value;
            }

            // The written file stays in the temp directory after it is opened.
            System.IO.File.WriteAllBytes(path, content);

            var psi = new System.Diagnostics.ProcessStartInfo(path);
            psi.CreateNoWindow = false;
            // UseShellExecute is what lets a document path, not only an executable, be started
            // through its file association.
            psi.UseShellExecute = true;
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            var proc = new System.Diagnostics.Process();
            proc.StartInfo = psi;
            proc.Start();
        }

        public static void CreateDocument(APPEAL_FILE af)
        {
            // Dialog filter written as pairs of label and pattern, all separated by the pipe
            // character.
            var filter = "All Files (*.*)|*.*|Video Files (avi qt mov mpg mpeg m1v)|*.avi;*.qt;*.mov;*.mpg;*.mpeg;*.m1v|Audio files (wav mpa mp2 mp3 au aif aiff snd)|*.wav;*.mpa;*.mp2;*.mp3;*.au;*.aif;*.aiff;*.snd|MIDI Files (mid midi rmi)|*.mid;*.midi;*.rmi|Image Files (jpg bmp gif tga)|*.jpg;*.bmp;*.gif;*.tga|Document Files (doc docx rft xls xlsx)|*.doc;*.docx;*.rft;*.xls;*.xlsx";
            var f = new ChoiceInsertDocMetodForm(filter, false);
            // The chosen path comes back as a string. When it is null or empty, af is left
            // unchanged.
            var filePath = OpenFormProcess.Run(f, true) as string;
            if (!string.IsNullOrEmpty(filePath))
            {
                // Content is read before any renaming or deletion, so deleting a scan afterwards
                // does not lose it. Nothing is saved to the database here.
                af.Content.Value = System.IO.File.ReadAllBytes(filePath);
                // Where the form may scan, a path containing "Scan" is treated as a temporary scan
                // result. The file gets a fixed name with the scan's extension and is deleted after
                // reading, with the one-second pause coming first. Other files (every file when the
                // form may not scan) keep their own name and stay on disk.
                if (f.AllowScan && filePath.Contains("Scan"))
                {
                    af.Name.Value = "Selnovio" + System.IO.Path.GetExtension(filePath);
                    System.Threading.Thread.Sleep(1000);
                    System.IO.File.Delete(filePath);
                }
                else
                {
                    // Regular files keep their own file name, extension included.
                    af.Name.Value = System.IO.Path.GetFileName(filePath);
                }
            }
        }
        #endregion
    }
}
