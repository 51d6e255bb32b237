/*
 * Sets up the admission-department doctor's workspace and handles the processes behind it.
 * InitializeModule turns two feature keys into static flags. If a main LPU is configured, it also
 * adds three toolbar commands and a menu of referral and hospitalization lists, each with a hidden
 * filter on that LPU and, when a division is known, on its division subtree. GetProcessKeys and
 * GetNotifyKeys declare the processes that Prepare and Notify receive. Prepare runs the three
 * toolbar processes on the client and keeps some OpenForm calls local. Notify picks a form from
 * the entity name and interactive context, and passes AutoAddMotion to saves and deletes; this
 * flag is read only after InitializeModule has set it.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using PriteTra.UI.Common;

using PriteTra.Common;
using PriteTra.Common.UI;

using VCLib.Common;
using VCLib.Client;
using ISZL.Entities;
using PriteTra.Expression;
using ZENDEZO.Client;
using PriteTra.Client;
using PriteTra.Client.ClientModules;
using PriteTra.Processes.UI;

namespace ISZL.Client
{
    /// <summary>
    /// Client module for the admission doctor. Its behaviour depends on the static flags set during
    /// InitializeModule and on the interactive context string each OpenForm process carries.
    /// </summary>
    class AdmissionDoctorClientModule : ClientModuleBase
    {
        /// <summary>
        /// Identifies the module to ClientModulesProcessor; IsLoaded uses it to ask whether the
        /// module is loaded.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "AdmissionDoctorClientModule");
        /// <summary>
        /// Interactive context passed to the search forms and matched in Prepare and Notify to
        /// decide which form opens and whether a process stays on the client.
        /// </summary>
        public const string Context = "hospitalDoctor";
        /// <summary>
        /// Process names shared by the toolbar commands, GetProcessKeys and the branches of
        /// Prepare; changing one string without the others disconnects the command from its
        /// handler.
        /// </summary>
        public const string DoNewHospitalisationProcessName = "DoNewHospitalisation";
        public const string FindRefferalProcessName = "FindRefferal";
        public const string FindHospitalisationProcessName = "FindHospitalisation";

        /// <summary>
        /// Static, so every instance shares the value of the last InitializeModule call. Notify's
        /// Before stage reads it, and when it is true the unprocessed-hospitalizations list is not
        /// added.
        /// </summary>
        public static bool AutoAddMotion;
        /// <summary>
        /// Set from the feature table in the same way as AutoAddMotion.
        /// </summary>
        public static bool OverdueReferral;

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            // Only the presence of the key counts: a feature entry with any value, even null or
            // false, turns the flag on.
            AutoAddMotion = features.ContainsKey("AutoAddMotion");
            OverdueReferral = features.ContainsKey("OverdueReferral");

            // Without a main LPU no toolbar or menu entry is added, although the two flags above
            // are still set.
            if (LocalConfiguration.LpuMain != null)
            {
                // тулбар
                CommandCollection toolbarCollection = commands.GetCollection("ТулбарДляДокторов");
                // Each ProcessCommand carries one of the process names that Prepare matches. All
                // three buttons use the same embedded icon from the ISZL.Client assembly.
                toolbarCollection.AddToToolBar(new ProcessCommand("Экстренная госпитализация", DoNewHospitalisationProcessName), "ISZL.Client", "ISZL.Client.Resources.ActualSizeHS.ico", CommandDisplayStyle.Both);
                toolbarCollection.AddToToolBar(new ProcessCommand("Плановая госпитализация", FindRefferalProcessName), "ISZL.Client", "ISZL.Client.Resources.ActualSizeHS.ico", CommandDisplayStyle.Both);
                toolbarCollection.AddToToolBar(new ProcessCommand("Поиск госпитализации", FindHospitalisationProcessName), "ISZL.Client", "ISZL.Client.Resources.ActualSizeHS.ico", CommandDisplayStyle.Both);

                // меню
                CommandCollection menuCollection = commands.GetCollection("Приемный покой");

                // направления
                StandardListFormParameters parameters = new StandardListFormParameters();
                // First list: referrals sent to this LPU that are still waiting for
                // hospitalization.
                parameters.Caption = "Ожидающие госпитализацию";
                parameters.Entity = HOSPITALIZATION_REFERRAL.NameKey;
                parameters.Context = Context;
                parameters.StyleType = GSTStyleType.COLOR_TYPE;
                Criteria criteria = new Criteria();

                // Limits the list to referrals whose target LPU is the configured main LPU.
                criteria.Add(new Criterion(HOSPITALIZATION_REFERRAL.sipLpuMainTo, new BaseObjectOperand(LocalConfiguration.LpuMain)));

                // базовые - без отмены и госпитализаций

                criteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new BaseObjectOperand(CANCEL_HOSPITALIZATION_REFERRAL.NameKey)));
                criteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization), new BaseObjectOperand(HOSPITALIZATION.NameKey)));
                // Null-conditional chain: if the branch, its division link or the ID is missing,
                // divisionId stays null and the division filter below adds nothing.
                Guid? divisionId = LocalConfiguration.Branch?.VCLibDivisions?.DivisionID?.Value;

                // The lambda captures the local variable criteria, not its current value. Each
                // call adds to whatever Criteria object the variable refers to at that moment, so
                // every call must come after the variable is reassigned for a list and before it
                // is reassigned again.
                Action<Path> action = (path) =>
                {
                    if (divisionId.HasValue)
                    {
                        // Builds an Or group, so a row passes if any one alternative holds: a
                        // comparison of the path with a VCLib.DIVISIONS operand, an exact match on
                        // divisionId, or a tree query on divisions whose ParentID equals
                        // divisionId.
                        Criteria criteria1 = new Criteria(ConditionType.Or);

                        criteria1.Add(new Criterion(path, new BaseObjectOperand("VCLib.DIVISIONS")));
                        criteria1.Add(new Criterion(path, new ConstOperand(divisionId)));
                        criteria1.Add(new TreeQuery("VCLib.DIVISIONS", TreeQueryType.OnlyChildrenWithParent, path, new Criterion(new Path(VCLib.Entities.DIVISIONS.sipParentID), new ConstOperand(divisionId)), 0, 0));

                        criteria.Add(criteria1);
                    }
                };

                // For referrals the division is taken from the sending branch, not the target one.
                action(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipVCLibDivisions));

                // The combined criteria, including any division group added by the lambda, become
                // the list's hidden filter.
                parameters.HiddenFilterLexem = criteria;

                menuCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));

                // обращения
                parameters = new StandardListFormParameters();
                // Second list: uncancelled hospitalizations of this LPU, filtered by their own
                // branch's division.
                parameters.Caption = "Лежащие в отделении";
                parameters.Entity = HOSPITALIZATION.NameKey;
                parameters.Context = Context;
                criteria = new Criteria();

                criteria.Add(new Criterion(new Path(HOSPITALIZATION.silCancelHospitalization), new BaseObjectOperand(CANCEL_HOSPITALIZATION.NameKey)));

                // Not = true turns the child test into "has no MOTION_IN_HOSPITAL child meeting
                // the condition". The condition tests OUTCOME against null with the third argument
                // set.
                CriterionChildExists child = new CriterionChildExists();
                child.Not = true;
                child.Path = new Path(HOSPITALIZATION.sicMotionInHospitals);
                child.EntityName = MOTION_IN_HOSPITAL.NameKey;
                child.Condition = new Criterion(new Path(MOTION_IN_HOSPITAL.sichOUTCOME), new ConstOperand(null), true);

                criteria.Add(child);
                criteria.Add(new Criterion(HOSPITALIZATION.sipLpuMain, new BaseObjectOperand(LocalConfiguration.LpuMain)));

                // Called before criteria is reassigned at the next step, so the division group
                // goes into this list's hidden filter and not into the preferred one.
                action(new Path(HOSPITALIZATION.sipBranchObj, BRANCH.sipVCLibDivisions));

                parameters.HiddenFilterLexem = criteria;

                // A new Criteria object is started here for the preferred filter, kept apart from
                // the hidden filter built above.
                criteria = new Criteria();
                child = new CriterionChildExists();
                child.Path = new Path(HOSPITALIZATION.sicMotionInHospitals);
                child.EntityName = MOTION_IN_HOSPITAL.NameKey;

                // criteria1 is built with the default constructor and holds the Or group together
                // with an OUTCOME test. For example, a motion leaving tomorrow with no outcome
                // matches, but one that left yesterday does not.
                Criteria criteria1 = new Criteria();
                Criteria criteria2 = new Criteria(ConditionType.Or);

                criteria2.Add(new Criterion(new Path(MOTION_IN_HOSPITAL.siaDATE_OUT), new ConstOperand(null)));
                // DATE_OUT is compared with the CURRENT_DATE parameter, not with a fixed date, so
                // the result depends on the day the list is opened.
                criteria2.Add(new Criterion(new Path(MOTION_IN_HOSPITAL.siaDATE_OUT), new ParamHolderParam(new StepString("CURRENT_DATE")), CriterionOperator.gt));
                criteria1.Add(criteria2);
                criteria1.Add(new Criterion(new Path(MOTION_IN_HOSPITAL.sichOUTCOME), new ConstOperand(null)));

                child.Condition = criteria1;
                criteria.Add(child);

                // List state saving is turned off for this list only; the other lists keep the
                // default.
                parameters.SaveListState = false;

                // Given as PreferedFilterLexem, unlike the HiddenFilterLexem used by every other
                // list here.
                parameters.PreferedFilterLexem = criteria;

                menuCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));

                // обращения закрытые
                parameters = new StandardListFormParameters();
                // Third list: hospitalizations with a finished motion. This needs a motion whose
                // DATE_OUT is set and earlier than CURRENT_DATE, and whose OUTCOME is not null.
                parameters.Caption = "Закрытые госпитализации";
                parameters.Entity = HOSPITALIZATION.NameKey;
                parameters.Context = Context;
                criteria = new Criteria();
                
                criteria.Add(new Criterion(new Path(HOSPITALIZATION.silCancelHospitalization), new BaseObjectOperand(CANCEL_HOSPITALIZATION.NameKey)));

                child = new CriterionChildExists();
                child.Path = new Path(HOSPITALIZATION.sicMotionInHospitals);
                child.EntityName = MOTION_IN_HOSPITAL.NameKey;

                criteria1 = new Criteria();
                criteria1.Add(new Criterion(new Path(MOTION_IN_HOSPITAL.siaDATE_OUT), new ConstOperand(null), true));
                criteria1.Add(new Criterion(new Path(MOTION_IN_HOSPITAL.siaDATE_OUT), new ParamHolderParam(new StepString("CURRENT_DATE")), CriterionOperator.lt));
                // Not-null test on OUTCOME written with the isNot operator and a Null operand,
                // unlike the ConstOperand(null) form used elsewhere.
                criteria1.Add(new Criterion(new Path(MOTION_IN_HOSPITAL.sichOUTCOME), new Null(new LexemList()), CriterionOperator.isNot));
                child.Condition = criteria1;
                
                criteria.Add(child);

                criteria.Add(new Criterion(HOSPITALIZATION.sipLpuMain, new BaseObjectOperand(LocalConfiguration.LpuMain)));
                // Adds the division group to the closed-list criteria, which criteria points to at
                // this point.
                action(new Path(HOSPITALIZATION.sipBranchObj, BRANCH.sipVCLibDivisions));
                
                parameters.HiddenFilterLexem = criteria;

                menuCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));

                // отмененные
                parameters = new StandardListFormParameters();
                // Fourth list: referrals to this LPU that have a cancellation but no
                // hospitalization.
                parameters.Caption = "Отмененные направления";
                parameters.Entity = HOSPITALIZATION_REFERRAL.NameKey;
                parameters.Context = Context;
                criteria = new Criteria();

                criteria.Add(new Criterion(HOSPITALIZATION_REFERRAL.sipLpuMainTo, new BaseObjectOperand(LocalConfiguration.LpuMain)));

                // отмена, но без госпитализаций
                criteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new BaseObjectOperand(CANCEL_HOSPITALIZATION_REFERRAL.NameKey), true));
                criteria.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization), new BaseObjectOperand(HOSPITALIZATION.NameKey)));

                action(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipVCLibDivisions));

                parameters.HiddenFilterLexem = criteria;

                menuCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));

                // отмененные
                parameters = new StandardListFormParameters();
                // Fifth list: cancelled hospitalizations of this LPU. It has no motion criteria,
                // so cancelled stays with or without motions both appear.
                parameters.Caption = "Отмененные госпитализации";
                parameters.Entity = HOSPITALIZATION.NameKey;
                parameters.Context = Context;
                criteria = new Criteria();

                criteria.Add(new Criterion(new Path(HOSPITALIZATION.silCancelHospitalization), new BaseObjectOperand(CANCEL_HOSPITALIZATION.NameKey), true));

                criteria.Add(new Criterion(HOSPITALIZATION.sipLpuMain, new BaseObjectOperand(LocalConfiguration.LpuMain)));
                action(new Path(HOSPITALIZATION.sipBranchObj, BRANCH.sipVCLibDivisions));

                parameters.HiddenFilterLexem = criteria;

                menuCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));

                // обращения не обработанные
                if (!AutoAddMotion)
                {
                    parameters = new StandardListFormParameters();
                    parameters.Caption = "Необработанные госпитализации";
                    parameters.Entity = HOSPITALIZATION.NameKey;
                    parameters.Context = Context;
                    criteria = new Criteria();

                    criteria.Add(new Criterion(new Path(HOSPITALIZATION.silCancelHospitalization), new BaseObjectOperand(CANCEL_HOSPITALIZATION.NameKey)));
                    // No Condition is set on this child test, so any MOTION_IN_HOSPITAL child
                    // excludes the hospitalization.
                    child = new CriterionChildExists();
                    child.Not = true;
                    child.Path = new Path(HOSPITALIZATION.sicMotionInHospitals);
                    child.EntityName = MOTION_IN_HOSPITAL.NameKey;
                    criteria.Add(child);

                    criteria.Add(new Criterion(HOSPITALIZATION.sipLpuMain, new BaseObjectOperand(LocalConfiguration.LpuMain)));
                    action(new Path(HOSPITALIZATION.sipBranchObj, BRANCH.sipVCLibDivisions));
                    parameters.HiddenFilterLexem = criteria;

                    menuCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));
                }
            }
        }

        /// <summary>
        /// Static check that needs no instance; it looks up Key in the module registry.
        /// </summary>
        public static bool IsLoaded()
        {
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }

        /// <summary>
        /// Adds the three toolbar process names and OpenForm for five entities to the base list;
        /// Prepare is called for these processes.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> processKeys = base.GetProcessKeys();

            processKeys.Add(new ProcessKey(DoNewHospitalisationProcessName));
            processKeys.Add(new ProcessKey(FindRefferalProcessName));
            processKeys.Add(new ProcessKey(FindHospitalisationProcessName));

            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, HOSPITALIZATION_REFERRAL.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, CANCEL_HOSPITALIZATION.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, CANCEL_HOSPITALIZATION_REFERRAL.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, HOSPITALIZATION.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, MOTION_IN_HOSPITAL.NameKey));

            return processKeys;
        }

        /// <summary>
        /// The base Prepare runs first. Each branch then sets SendOnServer to false so the process
        /// runs only on the client.
        /// </summary>
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);

            if (process.Name == DoNewHospitalisationProcessName)
            {
                process.SendOnServer = false;
                // Emergency flow: opens the insured-person search in the EmergencyHospitalisation
                // context. Both the OpenForm branch below and Notify read that context to open a
                // HospitalizationForm for a HOSPITALIZATION.
                Process pc = OpenFormProcess.Create(new FindInsuredForRefferalForm(FindInsuredForRefferalForm.FindType.Hospitalization), true, "EmergencyHospitalisation");
                ProcessOutput po = pc.Run();
            }
            else if (process.Name == FindRefferalProcessName)
            {
                process.SendOnServer = false;

                // Reopens the referral search after each pick, so the doctor can handle several
                // referrals in turn. The loop ends when the form returns anything other than a
                // HOSPITALIZATION_REFERRAL, including null.
                while (true)
                {
                    Process p = OpenFormProcess.Create(new FindHospitalizationReferralForm(), true, Context);

                    ProcessOutput po = p.Run();

                    HOSPITALIZATION_REFERRAL hospitalRef = po[p] as HOSPITALIZATION_REFERRAL;
                    if (hospitalRef == null)
                        break;
                }
            }
            else if (process.Name == FindHospitalisationProcessName)
            {
                process.SendOnServer = false;

                HOSPITALIZATION hospitalization = null;
                // Same repeat-until-empty pattern for hospitalizations, written as a do-while. The
                // loop ends when the form returns anything that is not a HOSPITALIZATION.
                do
                {
                    Process p = OpenFormProcess.Create(new FindHospitalizationForm(), true, Context);

                    ProcessOutput po = p.Run();

                    hospitalization = po[p] as HOSPITALIZATION;
                }
                while (hospitalization != null);
            }
            else if (process.Name == ProcessTypes.OpenForm)
            {
                // obj may be null here; only the EmergencyHospitalisation branch reads it, and
                // that branch checks it first.
                BaseObject obj = (process.Object as BaseObject);
                string context = process.GetParameter(ClientConstants.INTERACTIVE_CONTEXT_PARAMETER) as string;

                // The hospitalDoctor and newHospitalisation contexts stay on the client for any
                // entity. EmergencyHospitalisation stays local only when the object is a
                // HOSPITALIZATION; all other cases keep the value set by the base Prepare.
                if (context == Context ||
                    context == "newHospitalisation")
                    process.SendOnServer = false;
                else
                    if (context == "EmergencyHospitalisation"
                            && obj != null
                            && obj.Description.Name == HOSPITALIZATION.NameKey)
                    process.SendOnServer = false;
            }
        }

        /// <summary>
        /// Besides the OpenForm keys, it subscribes to InteractiveSave of HOSPITALIZATION and
        /// Delete of MOTION_IN_HOSPITAL. These are exactly the two processes handled in the Before
        /// stage.
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> processKeys = base.GetNotifyKeys();

            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, HOSPITALIZATION_REFERRAL.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, CANCEL_HOSPITALIZATION.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, CANCEL_HOSPITALIZATION_REFERRAL.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, HOSPITALIZATION.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.OpenForm, MOTION_IN_HOSPITAL.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.InteractiveSave, HOSPITALIZATION.NameKey));
            processKeys.Add(new ProcessKey(ProcessTypes.Delete, MOTION_IN_HOSPITAL.NameKey));

            return processKeys;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            // The base Notify runs before this module's own handling, at both stages.
            base.Notify(stage, process, processOutput);

            switch (stage)
            {
                case NotifyStage.After:
                    // Any OpenForm whose object is a BaseObject is made client-only here, before
                    // any form has been chosen.
                    if (process.Name == ProcessTypes.OpenForm && process.Object is BaseObject)
                    {
                        process.SendOnServer = false;

                        IForm form = null;
                        BaseObject obj = (BaseObject)process.Object;
                        string context = process.GetParameter(ClientConstants.INTERACTIVE_CONTEXT_PARAMETER) as string;

                        // Checked before the switch because the HOSPITALIZATION case has no branch
                        // for EmergencyHospitalisation and would otherwise open no form.
                        if (context == "EmergencyHospitalisation" && obj.Description.Name == HOSPITALIZATION.NameKey)
                            form = new HospitalizationForm();
                        else
                            switch (obj.Description.Name)
                            {
                                case HOSPITALIZATION_REFERRAL.NameKey:
                                    // For hospitalDoctor, Hisp contexts "Hospitalisation" and
                                    // "readonly", a new referral gets CreatePlace set to Other
                                    // only when the value is empty; an existing or filled value is
                                    // kept.
                                    if (context == Context || context == "Hospitalisation" || context == "readonly") // hospitalDoctor
                                    {
                                        if (obj.IsNew)
                                        {
                                            HOSPITALIZATION_REFERRAL referr = (HOSPITALIZATION_REFERRAL)obj;

                                            if (referr.CreatePlace.IsNull)
                                                referr.CreatePlace.Value = (int)ReferralCreatPlaceType.Other;
                                        }

                                        form = new HospitalizationReferralForm();
                                    }
                                    else if (context == "newHospitalisation")
                                    {
                                        // newHospitalisation builds a new HOSPITALIZATION from the
                                        // referral and shows that instead of the referral.
                                        form = new HospitalizationForm();

                                        HOSPITALIZATION_REFERRAL referr = (HOSPITALIZATION_REFERRAL)obj;
                                        // Sets the paths handed to Fetch. Every referral attribute
                                        // read below appears in this list, so any new copied field
                                        // needs its path added here as well.
                                        referr.FetchAttributes = new PathsCollection();
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaBRANCH_TO));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaBIRTHDAY));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaDIVISION_TO));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipBranchTo, BRANCH.siaBR_CODE));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.siaBR_CODE));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.sipBranch, BRANCH.siaBR_CODE));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.siaCODE));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaFATHER_NAME));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaFIRST_NAME));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaLAST_NAME));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaPOLIS_NUMBER));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaPOLIS_SERIAL));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaHOSPITALIZATION_TYPE));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipV014MedicalForm));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaPOLICY_TYPE));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipF008OmsType));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipF002Smo));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipV005Sex));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaMKB));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipV020StructureBed));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipF003Mo));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom));
                                        referr.FetchAttributes.Add(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainTo));
                                        referr.Fetch();

                                        // The new HOSPITALIZATION is requested from the referral's
                                        // own Apartment, the same one the referral belongs to.
                                        HOSPITALIZATION hosp = (HOSPITALIZATION)referr.Apartment.GetInstance(HOSPITALIZATION.NameKey, true);

                                        hosp.HospitalizationReferral = referr;

                                        // BIRTHDAY is copied only when set, while the name and
                                        // policy-number fields copy null explicitly. POLIS_SERIAL
                                        // and REFERRAL_NUMBER are assigned without an IsNull
                                        // check.
                                        if (!referr.BIRTHDAY.IsNull)
                                            hosp.BIRTHDAY.Value = referr.BIRTHDAY.Value;
                                        hosp.FATHER_NAME.Value = referr.FATHER_NAME.IsNull ? null : referr.FATHER_NAME.Value;
                                        hosp.FIRST_NAME.Value = referr.FIRST_NAME.IsNull ? null : referr.FIRST_NAME.Value;
                                        hosp.LAST_NAME.Value = referr.LAST_NAME.IsNull ? null : referr.LAST_NAME.Value;
                                        hosp.POLIS_NUMBER.Value = referr.POLIS_NUMBER.IsNull ? null : referr.POLIS_NUMBER.Value;
                                        hosp.POLIS_SERIAL.Value = referr.POLIS_SERIAL.Value;
                                        hosp.REFERRAL_NUMBER.Value = referr.REFERRAL_NUMBER.Value;
                                        // These four references are copied only when present, so a
                                        // value already on the new object is not replaced by null.
                                        // V020StructureBed is copied without a check.
                                        if (referr.V014MedicalForm != null)
                                            hosp.V014MedicalForm = referr.V014MedicalForm;
                                        if (referr.F008OmsType != null)
                                            hosp.F008OmsType = referr.F008OmsType;
                                        if (referr.F002Smo != null)
                                            hosp.F002Smo = referr.F002Smo;
                                        if (referr.V005Sex != null)
                                            hosp.V005Sex = referr.V005Sex;

                                        hosp.V020StructureBed = referr.V020StructureBed;

                                        hosp.LpuMain = referr.LpuMainTo;
                                        // MO holds the primary key of LpuMain. When the referral
                                        // has no target LPU, both are left empty.
                                        hosp.SetAttribute(HOSPITALIZATION.siaMO, hosp.LpuMain?.PrimaryKey);

                                        // Takes the first non-null of four sources: the BRANCH_TO
                                        // attribute, the target branch's code, the target
                                        // division's branch code, and the branch code of the
                                        // target division's branch. For example, with BRANCH_TO
                                        // empty and a target branch that has a code, that code is
                                        // used and the division paths are not reached.
                                        hosp.BRANCH.Value = referr.BRANCH_TO.Value ?? referr.GetAttributeAsString(new Path(HOSPITALIZATION_REFERRAL.sipBranchTo, BRANCH.siaBR_CODE))
                                                                             ?? referr.GetAttributeAsString(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.siaBR_CODE))
                                                                             ?? referr.GetAttributeAsString(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.sipBranch, BRANCH.siaBR_CODE));
                                        // Division code: the DIVISION_TO attribute, or the target
                                        // division's CODE when that attribute is null.
                                        hosp.DIVISION.Value = referr.GetAttributeAsString(HOSPITALIZATION_REFERRAL.siaDIVISION_TO)
                                                     ?? referr.GetAttributeAsString(new Path(HOSPITALIZATION_REFERRAL.sipDivisionTo, DIVISION.siaCODE));
                                        // REFERRAL_DATE below is copied as is, with no IsNull
                                        // check.
                                        hosp.MKB.Value = referr.MKB.IsNull ? null : referr.MKB.Value;
                                        hosp.REFERRAL_DATE.Value = referr.REFERRAL_DATE.Value;

                                        // The referring LPU is taken from LpuMainFrom, and
                                        // REFERRAL_MO is kept in step with it as a key.
                                        hosp.ReferralLpu = referr.LpuMainFrom;
                                        hosp.SetAttribute(HOSPITALIZATION.siaREFERRAL_MO, hosp.ReferralLpu?.PrimaryKey);

                                        // Setting Data here stops the common step after the switch
                                        // from replacing it with the referral.
                                        form.Data = hosp;
                                    }
                                    else if (context == "TransferHospitalisation")
                                    {
                                        // Opens a form for the referral in the
                                        // TransferHospitalisation context. Any other context
                                        // leaves form null, and nothing opens.
                                        form = new HospitalizationDateTransferForm();
                                    }
                                    break;
                                // Both cancellation entities share this case. The form and the
                                // cast depend on the context: "Cancel" treats obj as
                                // CANCEL_HOSPITALIZATION, while hospitalDoctor treats it as
                                // CANCEL_HOSPITALIZATION_REFERRAL.
                                case CANCEL_HOSPITALIZATION.NameKey:
                                case CANCEL_HOSPITALIZATION_REFERRAL.NameKey:
                                    if (context == Context || context == "Cancel") // hospitalDoctor
                                    {
                                        if (context == "Cancel")
                                        {
                                            if (obj.IsNew)
                                            {
                                                CANCEL_HOSPITALIZATION cancel = (CANCEL_HOSPITALIZATION)obj;

                                                if (cancel.CreatePlace.IsNull)
                                                    cancel.CreatePlace.Value = (int)ReferralCreatPlaceType.Other;
                                            }
                                            form = new CancelHospitalizationForm();
                                        }
                                        else
                                        {
                                            if (obj.IsNew)
                                            {
                                                CANCEL_HOSPITALIZATION_REFERRAL cancel = (CANCEL_HOSPITALIZATION_REFERRAL)obj;

                                                if (cancel.CreatePlace.IsNull)
                                                    cancel.CreatePlace.Value = (int)ReferralCreatPlaceType.Other;
                                            }
                                            form = new CancelHospitalizationReferralForm();
                                        }
                                    }
                                    break;
                                // "Hospitalisation" opens the mini referral form for a
                                // hospitalization. The hospitalDoctor, newHospitalisation and
                                // readonly contexts open the full HospitalizationForm.
                                case HOSPITALIZATION.NameKey:
                                    if (context == "Hospitalisation")
                                    {
                                        form = new HospitalizationReferralMiniForm();
                                    }
                                    else if (context == Context || context == "newHospitalisation" || context == "readonly")
                                    {
                                        form = new HospitalizationForm();
                                    }
                                    break;
                                // Motions open only in the hospitalDoctor context.
                                case MOTION_IN_HOSPITAL.NameKey:
                                    if (context == Context)
                                    {
                                        form = new MotionInHospitalForm();

                                        // The null check comes first because the parameter is
                                        // unboxed with a cast. The form becomes read-only only
                                        // when the parameter is present and true.
                                        if (process.GetParameterValue(ClientConstants.FORCE_READ_ONLY_PARAMETER) != null
                                                && (bool)process.GetParameterValue(ClientConstants.FORCE_READ_ONLY_PARAMETER))
                                            form.ForceReadOnly = true;
                                    }
                                    break;
                            }

                        // Any unmatched entity or context leaves form null, so no form opens,
                        // although SendOnServer was already set to false.
                        if (form != null)
                        {
                            // Forms with no Data get the original object, so only the
                            // newHospitalisation path shows something other than obj.
                            if (form.Data == null)
                                form.Data = obj;
                            // The form gets this module as its schema component and is queued as a
                            // child OpenForm process.
                            form.SchemaComponent = this;
                            process.Add(new Process(ProcessTypes.OpenForm, form));
                        }
                    }
                    break;
                // Before a motion is deleted or a hospitalization is saved interactively,
                // AutoAddMotion is passed to the process under the key that
                // HOSPITALIZATION_PROCESSOR defines.
                case NotifyStage.Before:
                    // Because && binds tighter than ||, this reads as (Delete of a motion) or
                    // (InteractiveSave of a hospitalization).
                    if (process.Name == ProcessTypes.Delete && process.Object is MOTION_IN_HOSPITAL
                        || process.Name == ProcessTypes.InteractiveSave && process.Object is HOSPITALIZATION)
                    {
                        process.SetParameterValue(HOSPITALIZATION_PROCESSOR.AUTO_MOTION_PARAMETER_KEY, AutoAddMotion);
                    }
                    break;
            }
        }
    }
}
