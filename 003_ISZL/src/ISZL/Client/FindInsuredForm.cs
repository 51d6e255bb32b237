/*
 * Looks up an insured person, shows that person's details in read-only boxes with a filtered list
 * of their call-center appeals, and can start a new appeal prefilled from that person. A search
 * through SearchInsuredTextBox yields a BaseObject, which may be an INSURED or an
 * INSURED_POLICY_RECORD. Assigning it to InsuredObject rebinds the controls, rebuilds the shared
 * list filter crit in CustomInitControls, and refreshes the form. RefreshData reapplies crit, and
 * ShowAllCheckBox swaps in a looser filter built the same way. GetRequiredAttributes lists the
 * paths to fetch for each object type. The same paths decide which entities TrackChanges watches,
 * so a kernel insert, update or delete on any of them refreshes the form.
 */
namespace ISZL.Client
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using PriteTra.Common;
    using PriteTra.Description;
    using PriteTra.Description.FormDescription;
    using VCLib.Common;
    using PriteTra.Expression;
    using PriteTra.UI;
    using PriteTra.UI.Common;
    using PriteTra.UI.Events;
    using PriteTra.UI.Interfaces;
    using VCLib.Entities;
    using PriteTra.Processes.UI;
    using PriteTra.Processes.Common;
    using ISZL.Entities;

    using VCLib.Extensions.BaseObject;

    /// <summary>
    /// Форма поиска застрахованного
    /// </summary>
    public class FindInsuredForm : ISZLDataForm, IObjectChangeNotificationTracker
    {
        /// <summary>
        /// Returned by Caption whatever object is loaded, so the title never shows the insured's
        /// name.
        /// </summary>
        private const string CAPTION = "Поиск застрахованного";

        /// <summary>
        /// Фильтр на листе
        /// </summary>
        private Criteria crit;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FindInsuredForm()
        {
            // Only creates and lays out the controls. Data paths and the list filter are set later
            // by CustomInitControls, which the InsuredObject setter calls each time an object is
            // assigned.
            this.InitializeComponent();
        }

        /// <summary>
        /// Объект для отображения
        /// </summary>
        protected BaseObject InsuredObject
        {
            get
            {
                // The property adds nothing on read; all of its behaviour is in the setter.
                return this.DataObject;
            }

            set
            {
                // DataObject has to be assigned first because CustomInitControls branches on its
                // type to pick the appeals path and to decide whether the SMO box stays bound.
                // DoRefresh runs last so the freshly bound controls show the new object. When the
                // value is null, as in clearButton_Click, the type checks fail and the
                // policy-record layout is used.
                DataObject = value;
                CustomInitControls();
                DoRefresh();
            }
        }

        /// <summary>
        /// Получить заголовок формы
        /// </summary>
        public override string Caption
        {
            get
            {
                // A constant, so the caption does not change after a search.
                return CAPTION;
            }
        }

        /// <summary>
        /// Контекстные команды
        /// </summary>
        public override CommandCollection ContextCommands
        {
            get
            {
                // A new empty collection is built on every read, so the form exposes no context
                // commands and callers cannot add to a shared instance.
                CommandCollection result = new CommandCollection();
                return result;
            }
        }

        /// <summary>
        /// Обновить данные
        /// </summary>
        public override void RefreshData()
        {
            // The "show all" switch only makes sense with a person loaded, so it is enabled
            // exactly when InsuredObject is not null.
            if (InsuredObject != null)
            {
                ShowAllCheckBox.Enabled = true;
            }
            else
            {
                ShowAllCheckBox.Enabled = false;
            }
            // The base refresh runs before the filter is reassigned, so the list is always left
            // with crit.
            base.RefreshData();
            // Every refresh puts the restricted filter back even if ShowAllCheckBox is ticked.
            // search and clearButton_Click untick the box before calling RefreshData so the box
            // and the filter agree.
            AppealsListView.ViewFilter = crit;
        }

        /// <summary>
        /// Инициализировать связанные контролы
        /// </summary>
        protected override void CustomInitControls()
        {
            // The five person fields are bound to INSURED_POLICY_RECORD attributes whatever type
            // DataObject has. Each control gets its path before Connect registers it with the
            // form.
            FamTextBox.SetDataPath(INSURED_POLICY_RECORD.siaLastName);
            Connect(FamTextBox);
            NameTextBox.SetDataPath(INSURED_POLICY_RECORD.siaFirstName);
            Connect(NameTextBox);
            OtchTextBox.SetDataPath(INSURED_POLICY_RECORD.siaPatronymic);
            Connect(OtchTextBox);
            BirsdayDateBox.SetDataPath(INSURED_POLICY_RECORD.siaBirthday);
            Connect(BirsdayDateBox);
            SexLinkBox.SetDataPath(INSURED_POLICY_RECORD.sipV005Sex);
            Connect(SexLinkBox);



            // An INSURED owns its appeals collection directly. A policy record, or no object at
            // all, reaches the same collection one step further through sipInsured.
            if (this.DataObject is ISZL.Entities.INSURED)
            {
                AppealsListView.SetDataPath(new Path(INSURED.sicAppealToCallCenters));
            }
            else
            {
                AppealsListView.SetDataPath(new Path(new ILexem[] { INSURED_POLICY_RECORD.sipInsured, INSURED.sicAppealToCallCenters }));
            }
            //Установить ментаклатуру колонок
            AppealsListView.Attributes =
                new PathsList(new Step[]
                                  {
                                      APPEAL_TO_CALL_CENTER.siaDateTimeCreate,
                                      APPEAL_TO_CALL_CENTER.siaNumber,
                                      APPEAL_TO_CALL_CENTER.sipAppealType,
                                      APPEAL_TO_CALL_CENTER.sichStatus,
                                      APPEAL_TO_CALL_CENTER.sipTheme,
                                      APPEAL_TO_CALL_CENTER.siaDateClose,
                                  });

            // Rows are ordered by the appeal's creation date-time through VCLibListViewComparer.
            // This is independent of which column the user clicks in the designer-defined headers.
            OrderBy order = new OrderBy(APPEAL_TO_CALL_CENTER.siaDateTimeCreate, true);
            this.AppealsListView.ListViewItemSorter = new VCLibListViewComparer(order);


            //Установить фильтр на листе
            //Только свои обращения, по статусу
            crit = new Criteria();

            //Удалённые не показывать
            Criteria deleteCriteria = new Criteria(ConditionType.Or);
            // A Criteria built with ConditionType.Or matches when any member matches. An appeal
            // therefore passes when its deleted flag is either unset (null) or false, so appeals
            // that never had the flag written still appear.
            deleteCriteria.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                    new ConstOperand(null)));
            deleteCriteria.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                    new ConstOperand(false)));
            // The deleted-flag group is added to crit for every user, administrators included.
            crit.Add(deleteCriteria);

            //Для админа не показывать
            if (!ZENDEZO.Client.CallCenterAdminClientModule.IsLoaded())
            {

                // This Or group holds the status checks. An appeal passes if one of its status
                // records matches the role condition below, or if its own status equals one of the
                // role-specific values added after crh.
                Criteria statusCriteria = new Criteria(ConditionType.Or);

                // CriterionChildExists tests the appeal's sicAppealStatusess children of entity
                // ZENDEZO.APPEAL_STATUSES against Condition, which is filled in and attached only
                // after all its parts are added.
                CriterionChildExists crh = new CriterionChildExists();
                crh.Path = new Path(APPEAL_TO_CALL_CENTER.sicAppealStatusess);
                crh.EntityName = "ZENDEZO.APPEAL_STATUSES";

                // condition is built without ConditionType.Or. It collects the user part and then
                // the organization-specific status values.
                Criteria condition = new Criteria();
                //Для операторов первого уровня
                if (ZENDEZO.Client.CallCenterFondFirstLevelOperatorClientModule.IsLoaded()
                    || ZENDEZO.Client.CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
                {
                    // For first-level operators, a status record qualifies when its user is the
                    // CURRENT_USER parameter, or when that user's DictInsuranceAgent is the
                    // current user's. The cast below requires LocalConfiguration.CurrentUser to be
                    // a ZENDEZO.Entities.USERS, otherwise it throws InvalidCastException.
                    Criteria currentUserAppealCriteria = new Criteria(ConditionType.Or);
                    currentUserAppealCriteria.Add(
                        new Criterion(
                            new Path(
                                ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                                new StepAs(ISZL.Entities.USERS.EntityName)),
                            new ParamHolderParam(new StepString("CURRENT_USER"))));
                    currentUserAppealCriteria.Add(
                        new Criterion(
                            new Path(
                                ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                                new StepAs(ISZL.Entities.USERS.EntityName),
                                ZENDEZO.Entities.USERS.sipDictInsuranceAgent),
                            new BaseObjectOperand(
                                ((ZENDEZO.Entities.USERS)ISZL.Entities.LocalConfiguration.CurrentUser).DictInsuranceAgent)));

                    // Other roles take the else branch instead, which compares the status user's
                    // organization ID with the StepCurrentOrganization parameter.
                    condition.Add(currentUserAppealCriteria);
                }
                else
                {
                    //Для всех остальных
                    condition.Add(
                        new Criterion(
                            new Path(
                                ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                                new StepAs(ISZL.Entities.USERS.EntityName),
                                ISZL.Entities.USERS.sipOrganization,
                                ISZL.Entities.ORGANIZATION.siaOrganizationID),
                            new ParamHolderParam(ZENDEZO.Client.ParametersHolder.StepCurrentOrganization)));
                }

                //Получить статусы в зависимости от организации
                if (ISZL.Entities.LocalConfiguration.Organization is ISZL.Entities.FOND)
                {
                    // A fund organization adds three status values on the status record. Each
                    // criterion passes true as its extra argument, the same flag used on the
                    // closed-status exclusions further down. Organizations that are neither FOND
                    // nor SMO add no status values, so condition keeps only the user part.
                    condition.Add(
                        new Criterion(
                            new Path(
                                ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.ProvadingEffortsToSolveProblems,
                                              ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                                              "Status"), true));
                    condition.Add(
                        new Criterion(
                            new Path(
                                ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.SentForConsideration,
                                              ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                                              "Status"), true));
                    condition.Add(
                        new Criterion(
                            new Path(
                                ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.AdditionalInfoIsRequired,
                                              ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                                              "Status"), true));
                }
                else if (ISZL.Entities.LocalConfiguration.Organization is ISZL.Entities.SMO)
                {
                    // An SMO organization adds the single StatusIsDefined value, with the same
                    // true flag.
                    condition.Add(
                        new Criterion(
                            new Path(
                                ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.StatusIsDefined,
                                              ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                                              "Status"), true));
                }
                // Attached only after condition is complete. crh then becomes the first
                // alternative of statusCriteria.
                crh.Condition = condition;
                statusCriteria.Add(crh);

                // Each loaded operator module adds its own direct status alternative on the appeal
                // itself. Several modules can be loaded together, and each one widens the Or
                // group. If none of these four is loaded, statusCriteria holds crh alone.
                if (ZENDEZO.Client.CallCenterFondSecondLevelOperatorClientModule.IsLoaded())
                {
                    statusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.StatusIsDefined,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status")));
                }
                // The SMO first-level module also took the first-level user branch above, so for
                // that role both the status-record test and this direct status value apply as
                // alternatives.
                if (ZENDEZO.Client.CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
                {
                    statusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.ProvadingEffortsToSolveProblems,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status")));
                }
                // An SMO second-level operator gets SentForConsideration as a direct alternative.
                if (ZENDEZO.Client.CallCenterSmoSecondLevelOperatorClientModule.IsLoaded())
                {
                    statusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.SentForConsideration,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status")));
                }
                // An SMO third-level operator gets AdditionalInfoIsRequired as a direct
                // alternative.
                if (ZENDEZO.Client.CallCenterSmoThirdLevelOperatorClientModule.IsLoaded())
                {
                    statusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.AdditionalInfoIsRequired,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status")));
                }

                // Per-role status limits, each criterion passing the true flag. Fund first-level
                // gets three, SMO first-level two and SMO second-level two. No other module adds
                // anything here.
                Criteria notCloseStatusCriteria = new Criteria();

                // Ограничения
                //Для операторов первого уровня
                if (ZENDEZO.Client.CallCenterFondFirstLevelOperatorClientModule.IsLoaded())
                {
                    notCloseStatusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.StatusIsDefined,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status"),
                            true));
                    notCloseStatusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.ProvadingEffortsToSolveProblems,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status"),
                            true));
                    notCloseStatusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.SentForConsideration,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status"),
                            true));
                }
                if (ZENDEZO.Client.CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
                {
                    notCloseStatusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.SentForConsideration,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status"),
                            true));
                    notCloseStatusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.AdditionalInfoIsRequired,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status"),
                            true));
                }
                if (ZENDEZO.Client.CallCenterSmoSecondLevelOperatorClientModule.IsLoaded())
                {
                    notCloseStatusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.StatusIsDefined,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status"),
                            true));
                    notCloseStatusCriteria.Add(
                        new Criterion(
                            new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                            new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.AdditionalInfoIsRequired,
                                              APPEAL_TO_CALL_CENTER.EntityName,
                                              "Status"),
                            true));
                }
                // The limits and the status group are added to crit only inside the
                // non-administrator branch. An administrator's filter therefore holds just the
                // deleted-flag group and the closed-status group.
                crit.Add(notCloseStatusCriteria);
                // Added after the limits, so crit's members are, in order: deleted flag, per-role
                // limits, status group, and then the closed-status group below.
                crit.Add(statusCriteria);
            }

            //Не показывать закрытые обращения
            Criteria closeAppealCriteria = new Criteria();
            // Six status criteria, all with the true flag, are applied for every user. The first
            // one passes the literal 12 as its choice value where the other five use
            // CallCenterStatusEnum members.
            closeAppealCriteria.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                    new ChoiceOperand(12,
                                      APPEAL_TO_CALL_CENTER.EntityName,
                                      "Status"),
                    true));
            closeAppealCriteria.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                    new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.Executed,
                                      APPEAL_TO_CALL_CENTER.EntityName,
                                      "Status"),
                    true));
            closeAppealCriteria.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                    new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.ExecutedPartially,
                                      APPEAL_TO_CALL_CENTER.EntityName,
                                      "Status"),
                    true));
            closeAppealCriteria.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                    new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.NotExecuted,
                                      APPEAL_TO_CALL_CENTER.EntityName,
                                      "Status"),
                    true));
            closeAppealCriteria.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                    new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.Ignored,
                                      APPEAL_TO_CALL_CENTER.EntityName,
                                      "Status"),
                    true));
            closeAppealCriteria.Add(
                new Criterion(
                    new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                    new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.Closed,
                                      APPEAL_TO_CALL_CENTER.EntityName,
                                      "Status"),
                    true));
            // This is the last group added. crit is now complete and is what RefreshData and the
            // unticked ShowAllCheckBox assign to the list.
            crit.Add(closeAppealCriteria);

            // The list is connected only after its path, columns, sorter and filter are all set.
            Connect(AppealsListView);

            // For an INSURED the SMO box is taken out of dcp.ConnectedControls, because its path,
            // INSURED_POLICY_RECORD.sipSmo, starts from a policy record. In the other case it is
            // bound and connected like the other person fields.
            if (this.DataObject is ISZL.Entities.INSURED)
            {
                dcp.ConnectedControls.Remove(SMOiesLinkBox);
            }
            else
            {
                SMOiesLinkBox.SetDataPath(INSURED_POLICY_RECORD.sipSmo);
                Connect(SMOiesLinkBox);
            }
        }

        /// <summary>
        /// Collects, as dictionary keys, the names of the entities that the given paths pass
        /// through. For each path it resolves every prefix from the full length down to one step
        /// against the root description. Each prefix that is a non-calculated reference adds its
        /// related object's name once. For a four-step path ending in a plain attribute such as
        /// siaCode, the four-step prefix adds nothing, and each shorter prefix that resolves to a
        /// reference adds its target. The paths in pl are shortened in place and end up empty.
        /// </summary>
        private void GetEntitiesFromPathList(PathsList pl, Dictionary<string, object> result)
        {
            IObjectDescription objDesc;
            // The root description is chosen the same way as in GetEntitiesToTrack. Anything that
            // is not an INSURED, null included, is resolved as a policy record.
            if (this.InsuredObject is ISZL.Entities.INSURED)
            {
                objDesc = BaseObject.GetObjectDescription("ISZL.INSURED");
            }
            else
            {
                objDesc = BaseObject.GetObjectDescription("ISZL.INSURED_POLICY_RECORD");
            }
            foreach (Path path in pl)
            {
                // Each pass resolves the current prefix and then drops its last step. The loop
                // ends when the path has no steps left, so every prefix is tried exactly once.
                while (path.Count > 0)
                {
                    IReferenceAttributeDescription rad =
                        BaseObject.GetAttributeDescription(objDesc, path, false) as IReferenceAttributeDescription;
                    if (rad != null && !rad.CalculatedDescription)
                    {
                        string relatedObj = rad.RelatedObjectDescription.Name;
                        // The dictionary works as a set, so an entity reached by several paths is
                        // listed once.
                        if (!result.ContainsKey(relatedObj))
                        {
                            result.Add(relatedObj, null);
                        }
                    }
                    // Removing the last step yields the next shorter prefix. This mutates the Path
                    // object taken from pl rather than a copy made here.
                    path.RemoveAt(path.Count - 1);
                }
            }
        }

        /// <summary>
        /// Builds the list of entity names whose changes should refresh the form. It starts with
        /// the root entity, then expands the paths from GetRequiredAttributes(null) and adds every
        /// entity those paths reference. Adding a path in GetRequiredAttributes therefore also
        /// widens what TrackChanges reacts to.
        /// </summary>
        public List<string> GetEntitiesToTrack()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            IObjectDescription objDesc;
            if (this.InsuredObject is ISZL.Entities.INSURED)
            {
                objDesc = BaseObject.GetObjectDescription("ISZL.INSURED");
            }
            else
            {
                objDesc = BaseObject.GetObjectDescription("ISZL.INSURED_POLICY_RECORD");
            }
            // The root is added before the path walk. ContainsKey in GetEntitiesFromPathList then
            // stops it from being added a second time.
            result.Add(objDesc.Name, null);

            //Получить все пути
            PathsCollection pc = PathsCollection.Expand(objDesc, GetRequiredAttributes(null));
            // ToPathsList feeds the expanded paths to the walker, which consumes them as it goes.
            GetEntitiesFromPathList(pc.ToPathsList(), result);

            // Only the names are returned; the null values are never read.
            return new List<string>(result.Keys);
        }

        /// <summary>
        /// The three kernel process keys that TrackChanges looks up in a KernelProcess. Changes
        /// recorded under other keys are ignored.
        /// </summary>
        static string[] processNames = new string[] { "KERNEL_DELETE", "KERNEL_INSERT", "KERNEL_UPDATE" };

        /// <summary>
        /// Refreshes the form at most once per notification. It checks each of the three process
        /// names, then each tracked entity, then each changed entity key. A null or empty
        /// KernelProcess returns without rebuilding the tracked list.
        /// </summary>
        public void TrackChanges(KernelProcess changedObjects)
        {
            if (changedObjects != null && changedObjects.Count > 0)
            {
                // The tracked list is rebuilt on every notification, so it follows the currently
                // loaded object's type.
                List<string> entitiesToTrack = GetEntitiesToTrack();
                foreach (string name in processNames)
                {
                    KernelObjects processObjs;
                    if (changedObjects.TryGetValue(name, out processObjs))
                    {
                        foreach (string entityName in entitiesToTrack)
                        {
                            // The tracked entity's description is passed first and the changed
                            // entity's description second, with false passed as the last argument.
                            IObjectDescription trackedObjDesc = BaseObject.GetObjectDescription(entityName);

                            foreach (KeyValuePair<string, KernelObject> keyValuePair in processObjs)
                            {
                                // в процессе BE - Базовая сущность
                                if (BaseObject.IsInheritedFrom(
                                    trackedObjDesc,
                                    BaseObject.GetObjectDescription(keyValuePair.Key),
                                    false))
                                {
                                    // One match is enough. The form refreshes and return skips the
                                    // remaining names and objects, so a batch touching many
                                    // tracked entities still causes a single refresh.
                                    this.DoRefresh();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Реализация интерфейса IFormWithManualFetchModeDescription

        /// <summary>
        /// Идентификатор формы в описании фетч-режимов
        /// </summary>
        public override string FormID
        {
            // Key under which the fetch-mode description for this form is looked up.
            get { return "CallCenter.FindInsuredForm"; }
        }

        /// <summary>
        /// Требуемые атрибуты (для фетч режимов)
        /// </summary>
        /// <returns></returns>
        public override PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
        {
            // Starts from the base set and adds paths only for a policy record or an INSURED; any
            // other value, null included, gets the base set alone. GetEntitiesToTrack calls this
            // with a null context, so the added paths also decide which entity changes refresh the
            // form.
            PathsCollection result = base.GetRequiredAttributes(context);
            if (DataObject is INSURED_POLICY_RECORD)
            {
                // The appeal paths from a policy record go through sipInsured because the list is
                // bound through that same step in CustomInitControls.
                result.Add(new Path(new ILexem[]
                                       {
                                           INSURED_POLICY_RECORD.sipInsured, INSURED.sicAppealToCallCenters,
                                           APPEAL_TO_CALL_CENTER.sipInsuredPolicyRecordZ,
                                           INSURED_POLICY_RECORD.sipSmo,
                                           SMO.sipF_002_Smo
                                       }));
                result.Add(new Path(new ILexem[]
                                   {
                                       INSURED_POLICY_RECORD.sipInsured, INSURED.sicAppealToCallCenters,
                                       ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.siaStatusModificationDate,
                                   }));
                result.Add(new Path(new ILexem[]
                                    {
                                        INSURED_POLICY_RECORD.sipInsured, INSURED.sicAppealToCallCenters,
                                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipChangedUser,
                                    }));
                result.Add(new Path(new ILexem[]
                                    {
                                        INSURED_POLICY_RECORD.sipInsured, INSURED.sicAppealToCallCenters,
                                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sichStatus,
                                    }));

                result.Add(new Path(new ILexem[]
                                    {
                                        INSURED_POLICY_RECORD.sipInsured, INSURED.sicAppealToCallCenters,
                                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipTheme,
                                        ZENDEZO.Entities.APPEAL_THEME.siaCode
                                    }));
                result.Add(new Path(new ILexem[]
                                    {
                                        INSURED_POLICY_RECORD.sipInsured, INSURED.sicAppealToCallCenters,
                                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipTheme,
                                        ZENDEZO.Entities.APPEAL_THEME.siaTheme
                                    }));
                result.Add(
                    new Path(
                        new ILexem[]
                            {
                                INSURED_POLICY_RECORD.sipInsured, INSURED.sicAppealToCallCenters,
                                ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.siaDeleted
                            }));
                // The ENP, SMO and identity-document paths reach the objects that
                // NewAppealButton_Click reads when it copies the person into a new appeal.
                result.Add(
                    new Path(
                        new ILexem[]
                            {
                                INSURED_POLICY_RECORD.sipInsured,
                                INSURED.siaENP
                            }));

                result.Add(
                       new Path(
                           new ILexem[]
                            {
                                INSURED_POLICY_RECORD.sipSmo, SMO.sipF_002_Smo,
                                F002_SMO.siaNAM_SMOK
                            }));
                result.Add(
                    new Path(
                        new ILexem[]
                            {
                                INSURED_POLICY_RECORD.silIdentityDocument,
                                IDENTITY_DOCUMENT.sipF011DocumentType, F011_DOCUMENT_TYPE.siaDOCNAME
                            }));
                
                result.Add(
                    new Path(
                        new ILexem[]
                            {
                                INSURED_POLICY_RECORD.silIdentityDocument,
                                IDENTITY_DOCUMENT.siaDocSeries
                            }));
                result.Add(
                    new Path(
                        new ILexem[]
                            {
                                INSURED_POLICY_RECORD.silIdentityDocument,
                                IDENTITY_DOCUMENT.siaDocNumber
                            }));
                // These two paths start from the record's own sicAppealToCallCenters rather than
                // going through sipInsured.
                result.Add(new Path(new ILexem[]
                                        {
                                            INSURED_POLICY_RECORD.sicAppealToCallCenters,
                                            ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.siaDeleted,
                                        }));
                
                
                // Reaches the status user's organization, which is the route that the
                // organization-based user condition in the list filter walks.
                result.Add(new Path(new ILexem[]
                                        {
                                            INSURED_POLICY_RECORD.sicAppealToCallCenters,
                                            ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sicAppealStatusess,
                                            ZENDEZO.Entities.APPEAL_STATUSES.sipUsers, new StepAs(USERS.EntityName),
                                            USERS.sipOrganization,
                                        }));
            }
            else if (DataObject is INSURED)
            {
                // The INSURED branch repeats the appeal paths rooted directly at INSURED and adds
                // ENP. It has no SMO or identity-document paths, matching the fields
                // NewAppealButton_Click copies from an INSURED.
                result.Add(new Path(new ILexem[]
                                       {
                                           INSURED.sicAppealToCallCenters,
                                           APPEAL_TO_CALL_CENTER.sipInsuredPolicyRecordZ,
                                           INSURED_POLICY_RECORD.sipSmo,
                                           SMO.sipF_002_Smo                                           
                                       }));
                result.Add(new Path(new ILexem[]
                                   {
                                       INSURED.sicAppealToCallCenters,
                                       ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.siaStatusModificationDate,
                                   }));
                result.Add(new Path(new ILexem[]
                                    {
                                        INSURED.sicAppealToCallCenters,
                                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipChangedUser,
                                    }));
                result.Add(new Path(new ILexem[]
                                    {
                                        INSURED.sicAppealToCallCenters,
                                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sichStatus,
                                    }));

                result.Add(new Path(new ILexem[]
                                    {
                                        INSURED.sicAppealToCallCenters,
                                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipTheme,
                                        ZENDEZO.Entities.APPEAL_THEME.siaCode
                                    }));
                result.Add(new Path(new ILexem[]
                                    {
                                        INSURED.sicAppealToCallCenters,
                                        ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.sipTheme,
                                        ZENDEZO.Entities.APPEAL_THEME.siaTheme
                                    }));
                result.Add(
                    new Path(
                        new ILexem[]
                            {
                                INSURED.sicAppealToCallCenters,
                                ZENDEZO.Entities.APPEAL_TO_CALL_CENTER.siaDeleted
                            }));
                result.Add(
                       new Path(
                           INSURED.siaENP));
            }

            // The base paths are returned unchanged when DataObject is neither type.
            return result;
        }

        #endregion

        private void SearchInsuredTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Both Enter and Tab start a search, but only Enter passes true as the force argument
            // to SearchObject.
            if ((e.KeyData == Keys.Enter || e.KeyData == Keys.Tab))
            {
                search(e.KeyData == Keys.Enter);
            }
        }

        private void SearchBtn_Click(object sender, EventArgs e)
        {
            // The button always searches with force set to true, like Enter.
            search(true);
        }

        private void search(bool force)
        {
            BaseObject source;
            // The form changes only when SearchObject reports success. On failure the loaded
            // person and the list stay as they were.
            if (SearchInsuredTextBox.SearchObject(force,out source))
            {
                // Assigning through the setter rebinds the controls and rebuilds crit for the new
                // object's type before anything is shown.
                InsuredObject = source;
                // Unticking before RefreshData matters: if the box was ticked, its CheckedChanged
                // handler puts crit back, and RefreshData then enables the box for the loaded
                // person.
                ShowAllCheckBox.Checked = false;
                RefreshData();
                // Focus goes to the appeal list when the person has visible appeals, otherwise to
                // the new-appeal button.
                if (AppealsListView.Items.Count > 0)
                {
                    AppealsListView.Focus();
                }
                else
                {
                    NewAppealButton.Focus();
                }
            }
            // The search text is cleared whether or not a person was found.
            SearchInsuredTextBox.Text = String.Empty;
        }

        /// <summary> Создать обращение  </summary>
        private void NewAppealButton_Click(object sender, EventArgs e)
        {
            // Every appeal field set below goes on this instance, which is then opened in a form
            // by OpenFormProcess.Run.
            APPEAL_TO_CALL_CENTER appeal = (APPEAL_TO_CALL_CENTER)BaseObject.GetInstance(APPEAL_TO_CALL_CENTER.EntityName, true);
            // With no person loaded, the appeal gets only the common defaults set after this
            // block.
            if (this.InsuredObject != null)
            {
                // A policy record is tried first. pr.Insured and pr.Smo are used without null
                // checks, so such a record needs both; only the identity document is optional.
                INSURED_POLICY_RECORD pr = InsuredObject as INSURED_POLICY_RECORD;
                if (pr != null)
                {
                    appeal.ISZLPersonInfoZ.InsuredPolicyRecord = pr;
                    appeal.ISZLPersonInfoZ.Insured = pr.Insured;
                    appeal.PersonInfoZ.FAM.Value = pr.LastName.Value;
                    appeal.PersonInfoZ.IM.Value = pr.FirstName.Value;
                    appeal.PersonInfoZ.OT.Value = pr.Patronymic.Value;
                    appeal.PersonInfoZ.SetAttribute(ZENDEZO.Entities.PERSON_INFO.siaDR, pr.GetAttribute(INSURED_POLICY_RECORD.siaBirthday));
                    appeal.PersonInfoZ.ENP.Value = pr.Insured.ENP.Value;
                    // The SMO is taken from the F002 link of the record's SMO. SMOID is copied on
                    // the next line from that object, so it must be assigned first, and a null
                    // result here makes the next line throw.
                    appeal.ISZLPersonInfoZ.SMO = pr.Smo.GetAttribute(SMO.sipF_002_Smo) as F002_SMO;
                    appeal.PersonInfoZ.SMOID.Value = appeal.ISZLPersonInfoZ.SMO.SMOCOD.Value;
                    // The document type, series and number are copied only when the record has an
                    // identity document; otherwise they stay unset.
                    if (pr.IdentityDocument != null)
                    {
                        appeal.PersonInfoZ.DOCTYPEID.Value = pr.IdentityDocument.F011DocumentType.IDDOC.Value;
                        appeal.PersonInfoZ.DOCSER.Value = pr.IdentityDocument.DocSeries.Value;
                        appeal.PersonInfoZ.DOCNUM.Value = pr.IdentityDocument.DocNumber.Value;
                    }
                }
                else
                {
                    // An INSURED supplies names, birthday and ENP only. The policy record, SMO and
                    // document fields are left unset.
                    INSURED insured = InsuredObject as INSURED;
                    if (insured != null)
                    {
                        appeal.ISZLPersonInfoZ.Insured = insured;
                        appeal.PersonInfoZ.FAM.Value = insured.LastName.Value;
                        appeal.PersonInfoZ.IM.Value = insured.FirstName.Value;
                        appeal.PersonInfoZ.OT.Value = insured.Patronymic.Value;
                        appeal.PersonInfoZ.SetAttribute(ZENDEZO.Entities.PERSON_INFO.siaDR,
                                                        insured.GetAttribute(INSURED.siaBirthday));
                        appeal.PersonInfoZ.ENP.Value = insured.ENP.Value;
                    }
                }
            }
            appeal.How.Value = (int)0;
            // The planned date is one day after LocalConfiguration's current time. For example, if
            // GetDateTime returns 10:00, DataPlan is 10:00 on the following day.
            appeal.DataPlan.Value = LocalConfiguration.GetDateTime().AddDays(1);

            // The executor type follows the local organization type. An organization that is
            // neither FOND nor SMO leaves Otv_t unset.
            if (ISZL.Entities.LocalConfiguration.Organization is ISZL.Entities.FOND)
            {
                appeal.Otv_t.Value = (int)VCLib.Entities.CallCenterExecutorTypeEnum.FundAgent;
            }
            else if (ISZL.Entities.LocalConfiguration.Organization is ISZL.Entities.SMO)
            {
                appeal.Otv_t.Value = (int)VCLib.Entities.CallCenterExecutorTypeEnum.SMOAgent;
            }
            appeal.Organization = LocalConfiguration.Organization;
            // The ID is copied from the organization just assigned, so the two always match.
            appeal.OrganizationID.Value = appeal.Organization.OrganizationID.Value;
            appeal.AppealType = null;
            appeal.Way = BaseObject.GetInstance(ZENDEZO.Entities.APPEAL_WAY.EntityName, 0) as ZENDEZO.Entities.APPEAL_WAY;

            // The same call opens the chosen appeal in AppealsListView_OnOpen.
            OpenFormProcess.Run(appeal, false);
        }

        private void AppealsListView_OnOpen(object sender, DbcListViewCancelEventArgs e)
        {
            // Opens the list's selected object, passed through GetTheSame, with the same
            // OpenFormProcess.Run call used for new appeals.
            OpenFormProcess.Run(AppealsListView.SelectedObject.GetTheSame(), false);
        }

        private void ShowAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // When ticked, a new filter crt is built. It repeats crit's deleted-flag group and,
            // for non-administrators, the role-based status group. It omits both the per-role
            // limits and the closed-status group, so appeals with those statuses become visible.
            // Because the status rules are built here and in CustomInitControls separately, a
            // change to them has to be made in both places.
            if (ShowAllCheckBox.Checked)
            {
                Criteria crt = new Criteria();
                //Удалённые не показывать
                Criteria deleteCriteria = new Criteria(ConditionType.Or);
                deleteCriteria.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                        new ConstOperand(null)));
                deleteCriteria.Add(
                    new Criterion(
                        new Path(APPEAL_TO_CALL_CENTER.siaDeleted),
                        new ConstOperand(false)));
                crt.Add(deleteCriteria);

                //Для админа не показывать
                if (!ZENDEZO.Client.CallCenterAdminClientModule.IsLoaded())
                {

                    // The status group has the same shape as in CustomInitControls: crh over the
                    // status records first, then one direct status alternative per loaded operator
                    // module.
                    Criteria statusCriteria = new Criteria(ConditionType.Or);

                    CriterionChildExists crh = new CriterionChildExists();
                    crh.Path = new Path(APPEAL_TO_CALL_CENTER.sicAppealStatusess);
                    crh.EntityName = "ZENDEZO.APPEAL_STATUSES";

                    Criteria condition = new Criteria();
                    //Для операторов первого уровня
                    if (ZENDEZO.Client.CallCenterFondFirstLevelOperatorClientModule.IsLoaded()
                        || ZENDEZO.Client.CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
                    {
                        Criteria currentUserAppealCriteria = new Criteria(ConditionType.Or);
                        // Here the CURRENT_USER criterion is built on APPEAL_STATUSES.sipUsers
                        // directly, rather than on a Path with StepAs as in CustomInitControls.
                        currentUserAppealCriteria.Add(
                            new Criterion(
                                ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                                new ParamHolderParam(new StepString("CURRENT_USER"))));
                        currentUserAppealCriteria.Add(
                            new Criterion(
                                new Path(
                                    ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                                    new StepAs(ISZL.Entities.USERS.EntityName),
                                    ZENDEZO.Entities.USERS.sipDictInsuranceAgent),
                                new BaseObjectOperand(
                                    ((ZENDEZO.Entities.USERS)ISZL.Entities.LocalConfiguration.CurrentUser).DictInsuranceAgent)));

                        condition.Add(currentUserAppealCriteria);
                    }
                    else
                    {
                        //Для всех остальных
                        condition.Add(
                            new Criterion(
                                new Path(
                                    ZENDEZO.Entities.APPEAL_STATUSES.sipUsers,
                                    new StepAs(ISZL.Entities.USERS.EntityName),
                                    ISZL.Entities.USERS.sipOrganization,
                                    ISZL.Entities.ORGANIZATION.siaOrganizationID),
                                new ParamHolderParam(ZENDEZO.Client.ParametersHolder.StepCurrentOrganization)));
                    }
                    // The fund and SMO status values are the same as those added to condition in
                    // CustomInitControls.
                    if (ISZL.Entities.LocalConfiguration.Organization is ISZL.Entities.FOND)
                    {
                        condition.Add(
                            new Criterion(
                                new Path(
                                    ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                                new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.ProvadingEffortsToSolveProblems,
                                                  ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                                                  "Status"), true));
                        condition.Add(
                            new Criterion(
                                new Path(
                                    ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                                new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.SentForConsideration,
                                                  ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                                                  "Status"), true));
                        condition.Add(
                            new Criterion(
                                new Path(
                                    ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                                new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.AdditionalInfoIsRequired,
                                                  ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                                                  "Status"), true));
                    }
                    else if (ISZL.Entities.LocalConfiguration.Organization is ISZL.Entities.SMO)
                    {
                        condition.Add(
                            new Criterion(
                                new Path(
                                    ZENDEZO.Entities.APPEAL_STATUSES.sichStatus),
                                new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.StatusIsDefined,
                                                  ZENDEZO.Entities.APPEAL_STATUSES.EntityName,
                                                  "Status"), true));
                    }
                    // Attached only after condition is complete, as in CustomInitControls.
                    crh.Condition = condition;
                    statusCriteria.Add(crh);

                    if (ZENDEZO.Client.CallCenterFondSecondLevelOperatorClientModule.IsLoaded())
                    {
                        statusCriteria.Add(
                            new Criterion(
                                new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                                new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.StatusIsDefined,
                                                  APPEAL_TO_CALL_CENTER.EntityName,
                                                  "Status")));
                    }
                    if (ZENDEZO.Client.CallCenterSmoFirstLevelOperatorClientModule.IsLoaded())
                    {
                        statusCriteria.Add(
                            new Criterion(
                                new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                                new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.ProvadingEffortsToSolveProblems,
                                                  APPEAL_TO_CALL_CENTER.EntityName,
                                                  "Status")));
                    }
                    if (ZENDEZO.Client.CallCenterSmoSecondLevelOperatorClientModule.IsLoaded())
                    {
                        statusCriteria.Add(
                            new Criterion(
                                new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                                new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.SentForConsideration,
                                                  APPEAL_TO_CALL_CENTER.EntityName,
                                                  "Status")));
                    }
                    if (ZENDEZO.Client.CallCenterSmoThirdLevelOperatorClientModule.IsLoaded())
                    {
                        statusCriteria.Add(
                            new Criterion(
                                new Path(APPEAL_TO_CALL_CENTER.sichStatus),
                                new ChoiceOperand((int)VCLib.Entities.CallCenterStatusEnum.AdditionalInfoIsRequired,
                                                  APPEAL_TO_CALL_CENTER.EntityName,
                                                  "Status")));
                    }

                    // crt gets only two groups: the deleted flag and, for non-administrators, this
                    // status group.
                    crt.Add(statusCriteria);
                }

                // crt is rebuilt on every tick and is not stored, so unticking falls back to the
                // crit built by the last CustomInitControls call.
                AppealsListView.ViewFilter = crt;
            }
            else
                AppealsListView.ViewFilter = crit;
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Setting null rebinds the controls in the policy-record layout and refreshes with no
            // object.
            InsuredObject = null;
            ShowAllCheckBox.Checked = false;
            // RefreshData then disables ShowAllCheckBox because no person is loaded.
            RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are disposed only on an
            // explicit dispose, before the base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.NewAppealButton = new System.Windows.Forms.Button();
            this.AppealsListView = new PriteTra.UI.DbcListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader6 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.PatientGroupBox = new System.Windows.Forms.GroupBox();
            this.clearButton = new System.Windows.Forms.Button();
            SMOiesLinkBox = new PriteTra.UI.ISZLLinkBox();
            SexLinkBox = new PriteTra.UI.ISZLLinkBox();
            BirsdayDateBox = new PriteTra.UI.ISZLDateBox3();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            FamTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            NameTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            OtchTextBox = new PriteTra.UI.DbcTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ShowAllCheckBox = new System.Windows.Forms.CheckBox();
            this.SearchBtn = new System.Windows.Forms.Button();
            this.SearchInsuredTextBox = new ISZL.Client.CustomControls.SearchInsuredTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
            this.PatientGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // NewAppealButton
            // 
            this.NewAppealButton.BackColor = System.Drawing.SystemColors.Control;
            this.NewAppealButton.Location = new System.Drawing.Point(590, 225);
            this.NewAppealButton.Name = "NewAppealButton";
            this.NewAppealButton.Size = new System.Drawing.Size(140, 23);
            this.NewAppealButton.TabIndex = 2;
            this.NewAppealButton.Text = "Новое обращение";
            this.NewAppealButton.UseVisualStyleBackColor = false;
            this.NewAppealButton.Click += new System.EventHandler(this.NewAppealButton_Click);
            // 
            // AppealsListView
            // 
            this.AppealsListView.AddByModalForm = false;
            this.AppealsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AppealsListView.BackColor = System.Drawing.SystemColors.Info;
            this.AppealsListView.CanAddObjects = false;
            this.AppealsListView.CanDeleteObjects = false;
            this.AppealsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader6,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.AppealsListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.AppealsListView.FormContext = "doctor";
            this.AppealsListView.FullRowSelect = true;
            this.AppealsListView.GridLines = true;
            this.AppealsListView.HideSelection = false;
            this.AppealsListView.Location = new System.Drawing.Point(11, 253);
            this.AppealsListView.MultiSelect = false;
            this.AppealsListView.Name = "AppealsListView";
            this.AppealsListView.SelectedObject = null;
            this.AppealsListView.ShowItemToolTips = true;
            this.AppealsListView.Size = new System.Drawing.Size(722, 261);
            this.AppealsListView.StyleType = null;
            this.AppealsListView.TabIndex = 1;
            this.AppealsListView.UseCompatibleStateImageBehavior = false;
            this.AppealsListView.View = System.Windows.Forms.View.Details;
            this.AppealsListView.ViewFilter = null;
            this.AppealsListView.OnOpen += new PriteTra.UI.DbcListViewCancelEventHandler(this.AppealsListView_OnOpen);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Дата обращения";
            this.columnHeader1.Width = 104;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Номер";
            this.columnHeader6.Width = 205;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Вид";
            this.columnHeader2.Width = 113;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Статус";
            this.columnHeader3.Width = 133;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Тема";
            this.columnHeader4.Width = 104;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Дата закрытия";
            this.columnHeader5.Width = 59;
            // 
            // PatientGroupBox
            // 
            this.PatientGroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.PatientGroupBox.Controls.Add(this.clearButton);
            this.PatientGroupBox.Controls.Add(SMOiesLinkBox);
            this.PatientGroupBox.Controls.Add(SexLinkBox);
            this.PatientGroupBox.Controls.Add(BirsdayDateBox);
            this.PatientGroupBox.Controls.Add(this.label4);
            this.PatientGroupBox.Controls.Add(this.label13);
            this.PatientGroupBox.Controls.Add(this.label6);
            this.PatientGroupBox.Controls.Add(FamTextBox);
            this.PatientGroupBox.Controls.Add(this.label1);
            this.PatientGroupBox.Controls.Add(this.label2);
            this.PatientGroupBox.Controls.Add(NameTextBox);
            this.PatientGroupBox.Controls.Add(this.label3);
            this.PatientGroupBox.Controls.Add(OtchTextBox);
            this.PatientGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.55F);
            this.PatientGroupBox.Location = new System.Drawing.Point(9, 61);
            this.PatientGroupBox.Name = "PatientGroupBox";
            this.PatientGroupBox.Size = new System.Drawing.Size(721, 158);
            this.PatientGroupBox.TabIndex = 47;
            this.PatientGroupBox.TabStop = false;
            this.PatientGroupBox.Text = "Заявитель";
            // 
            // clearButton
            // 
            this.clearButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.clearButton.Location = new System.Drawing.Point(640, 126);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 6;
            this.clearButton.TabStop = false;
            this.clearButton.Text = "Очистить";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // SMOiesLinkBox
            // 
            SMOiesLinkBox.AllowDrop = true;
            SMOiesLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SMOiesLinkBox.EnteredText = "";
            SMOiesLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            SMOiesLinkBox.ForceReadOnly = true;
            SMOiesLinkBox.Location = new System.Drawing.Point(120, 128);
            SMOiesLinkBox.Name = "SMOiesLinkBox";
            SMOiesLinkBox.Size = new System.Drawing.Size(514, 20);
            SMOiesLinkBox.TabIndex = 5;
            // 
            // SexLinkBox
            // 
            SexLinkBox.AllowDrop = true;
            SexLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SexLinkBox.EnteredText = "";
            SexLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            SexLinkBox.ForceReadOnly = true;
            SexLinkBox.Location = new System.Drawing.Point(300, 100);
            SexLinkBox.Name = "SexLinkBox";
            SexLinkBox.Size = new System.Drawing.Size(116, 20);
            SexLinkBox.TabIndex = 4;
            // 
            // BirsdayDateBox
            // 
            BirsdayDateBox.DataObject = null;
            BirsdayDateBox.Editing = false;
            BirsdayDateBox.EditTextInShortDateFromat = true;
            BirsdayDateBox.ForceReadOnly = true;
            BirsdayDateBox.Location = new System.Drawing.Point(120, 98);
            BirsdayDateBox.Name = "BirsdayDateBox";
            BirsdayDateBox.ParentControl = null;
            BirsdayDateBox.Size = new System.Drawing.Size(121, 24);
            BirsdayDateBox.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.Location = new System.Drawing.Point(11, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 140;
            this.label4.Text = "СМО";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label13.Location = new System.Drawing.Point(260, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(27, 13);
            this.label13.TabIndex = 45;
            this.label13.Text = "Пол";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(11, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "Дата рождения";
            // 
            // FamTextBox
            // 
            this.FamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.FamTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FamTextBox.ForceReadOnly = true;
            this.FamTextBox.Location = new System.Drawing.Point(120, 19);
            this.FamTextBox.Name = "FamTextBox";
            this.FamTextBox.Size = new System.Drawing.Size(595, 22);
            this.FamTextBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(11, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Фамилия";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(11, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Имя";
            // 
            // NameTextBox
            // 
            this.NameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NameTextBox.ForceReadOnly = true;
            this.NameTextBox.Location = new System.Drawing.Point(120, 45);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(595, 22);
            this.NameTextBox.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(11, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Отчество";
            // 
            // OtchTextBox
            // 
            this.OtchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.OtchTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OtchTextBox.ForceReadOnly = true;
            this.OtchTextBox.Location = new System.Drawing.Point(120, 71);
            this.OtchTextBox.Name = "OtchTextBox";
            this.OtchTextBox.Size = new System.Drawing.Size(595, 22);
            this.OtchTextBox.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.Location = new System.Drawing.Point(16, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "Поиск";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ShowAllCheckBox);
            this.groupBox1.Controls.Add(this.SearchBtn);
            this.groupBox1.Controls.Add(this.SearchInsuredTextBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.NewAppealButton);
            this.groupBox1.Controls.Add(this.AppealsListView);
            this.groupBox1.Controls.Add(this.PatientGroupBox);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.55F);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(739, 520);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.DarkBlue;
            this.label7.Location = new System.Drawing.Point(68, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(655, 15);
            this.label7.TabIndex = 50;
            this.label7.Text = "Поиск осуществляется по полису, ФИО (возможен неполный ввод составляющих) или по " +
    "ФИО и году рождения";
            // 
            // ShowAllCheckBox
            // 
            this.ShowAllCheckBox.AutoSize = true;
            this.ShowAllCheckBox.Enabled = false;
            this.ShowAllCheckBox.Location = new System.Drawing.Point(9, 229);
            this.ShowAllCheckBox.Name = "ShowAllCheckBox";
            this.ShowAllCheckBox.Size = new System.Drawing.Size(105, 19);
            this.ShowAllCheckBox.TabIndex = 3;
            this.ShowAllCheckBox.Text = "Показать все";
            this.ShowAllCheckBox.UseVisualStyleBackColor = true;
            this.ShowAllCheckBox.CheckedChanged += new System.EventHandler(this.ShowAllCheckBox_CheckedChanged);
            // 
            // SearchBtn
            // 
            this.SearchBtn.Location = new System.Drawing.Point(667, 11);
            this.SearchBtn.Name = "SearchBtn";
            this.SearchBtn.Size = new System.Drawing.Size(63, 23);
            this.SearchBtn.TabIndex = 1;
            this.SearchBtn.TabStop = false;
            this.SearchBtn.Text = "Найти";
            this.SearchBtn.UseVisualStyleBackColor = true;
            this.SearchBtn.Click += new System.EventHandler(this.SearchBtn_Click);
            // 
            // SearchInsuredTextBox
            // 
            this.SearchInsuredTextBox.Location = new System.Drawing.Point(71, 13);
            this.SearchInsuredTextBox.Name = "SearchInsuredTextBox";
            this.SearchInsuredTextBox.Size = new System.Drawing.Size(590, 20);
            this.SearchInsuredTextBox.TabIndex = 0;
            this.SearchInsuredTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchInsuredTextBox_KeyDown);
            // 
            // FindInsuredForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.FetchMode = PriteTra.UI.FetchMode.None;
            this.Name = "FindInsuredForm";
            this.Size = new System.Drawing.Size(749, 528);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
            this.PatientGroupBox.ResumeLayout(false);
            this.PatientGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary> Кнопка для создания нового обращения </summary>
        private System.Windows.Forms.Button NewAppealButton;

        /// <summary> Список обращений </summary>
        private PriteTra.UI.DbcListView AppealsListView;

        /// <summary> группа для с контролами застрахованного </summary>
        private System.Windows.Forms.GroupBox PatientGroupBox;

        /// <summary> лебел СМО </summary>
        private System.Windows.Forms.Label label4;

        /// <summary> лебел Пол </summary>
        private System.Windows.Forms.Label label13;

        /// <summary> лебел ДР </summary>
        private System.Windows.Forms.Label label6;
        
        /// <summary> лебел Фио </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Caption labels for the first and middle name boxes.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Caption label beside the search box.
        /// </summary>
        private System.Windows.Forms.Label label5;
        
        /// <summary>
        /// Outer box holding the search controls, the person group, the buttons and the appeal
        /// list.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary> кнопка очистки застрахованного </summary>
        private System.Windows.Forms.Button clearButton;
        /// <summary>
        /// The headers are added to the list in the order 1, 6, 2, 3, 4, 5, which gives creation
        /// date, number, type, status, theme and close date. That order matches the Attributes
        /// paths set in CustomInitControls, so reordering one without the other misaligns the
        /// columns.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;

        /// <summary>
        /// Disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The name, birthday and sex boxes are ForceReadOnly in the designer. They only display
        /// the found person and are bound in CustomInitControls.
        /// </summary>
        private PriteTra.UI.DbcTextBox FamTextBox;
        private PriteTra.UI.DbcTextBox NameTextBox;
        private PriteTra.UI.DbcTextBox OtchTextBox;
        /// <summary>
        /// Bound to the policy record's SMO only when the loaded object is not an INSURED. For an
        /// INSURED it is removed from the connected controls instead.
        /// </summary>
        private PriteTra.UI.ISZLLinkBox SMOiesLinkBox;
        private PriteTra.UI.ISZLLinkBox SexLinkBox;
        private PriteTra.UI.ISZLDateBox3 BirsdayDateBox;
        /// <summary>
        /// Its SearchObject performs the lookup for search and returns the found object through an
        /// out parameter.
        /// </summary>
        private ISZL.Client.CustomControls.SearchInsuredTextBox SearchInsuredTextBox;
        private System.Windows.Forms.Button SearchBtn;
        /// <summary>
        /// Disabled in the designer and enabled by RefreshData only while a person is loaded.
        /// Ticking it swaps the list filter in ShowAllCheckBox_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox ShowAllCheckBox;
        /// <summary>
        /// Shows the search hint text under the search box.
        /// </summary>
        private System.Windows.Forms.Label label7;
    }
}
