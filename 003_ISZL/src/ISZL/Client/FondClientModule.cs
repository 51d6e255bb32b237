/*
 * Registers the menus, toolbar button and list views of the "fond" context and sends form-opening
 * processes to the matching forms. InitializeModule runs first: it stores two feature flags in
 * static fields and builds list commands that carry fast filter controls. The Expertise flag later
 * steers DefineCommands, which trims and extends the commands offered for SMO_ACT and SMO_ACT_ITEM
 * objects. Forms for act objects and the custom processes are handled in Prepare, while forms for
 * the entities in GetNotifyKeys are chosen in Notify after the process succeeds. Both paths set
 * SendOnServer to false and queue a child COMMAND_OPEN_FORM process that carries the chosen form.
 */
namespace ISZL.Client
{
    using ISZL.Client.CustomControls.FilterControls;
    using ISZL.Client.Extensions;
    using ISZL.Entities;
    using PriteTra;
    using PriteTra.Client.ClientModules;
    using PriteTra.Client.Configuration;
    using PriteTra.Common;
    using PriteTra.Common.UI;
    using PriteTra.Expression;
    using PriteTra.Processes.UI;
    using PriteTra.UI.Common;
    using System.Collections;
    using System.Collections.Generic;
    using VCLib.Common;
    using VCLib.Common.UI;
    using VCLib.Client;
    using VCLib.Exceptions;

    /// <summary>
    /// The class is both a client module and an ICommandsProvider, so one instance builds the fixed
    /// menus and also adjusts the command list of each object in DefineCommands.
    /// </summary>
    internal class FondClientModule : ClientModuleBase, ICommandsProvider
    {
        #region ВНУТРЕННЯЯ КЛАССИФИКАЦИЯ

        /// <summary>
        /// The lists built here and the forms created in Prepare get this context. Notify compares
        /// the incoming Context parameter against it to decide whether this module opens a form.
        /// </summary>
        public const string Context = "fond";
        /// <summary>
        /// The toolbar command, GetProcessKeys and the Prepare switch share this process name, so
        /// renaming it changes all three together.
        /// </summary>
        public const string FindInsuredForFond = "FindInsuredForFond";

        #endregion

        #region РЕАЛИЗАЦИЯ ИНТЕРФЕЙСА IClientModule

        public static ComponentKey Key = new ComponentKey("ISZL", "FondClientModule");

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            // Each flag is on when the features table has a key equal to the field name; only the
            // key's presence is tested, and its value is ignored. The fields are static, and
            // DefineCommands reads Expertise after this method returns.
            HideVmpReferral = features.ContainsKey(nameof(HideVmpReferral));
            Expertise = features.ContainsKey(nameof(Expertise));

            #region СПАВОЧНИКИ
            // The admin menu entry appears only when a regional configuration object exists.
            // Prepare's OpenTFoms case checks again and throws if it is reached without one.
            if (LocalConfiguration.TFomsRegional != null)
            {
                CommandCollection collection = commands.GetCollectionForMenu("Модуль Администратора/Администрирование");
                collection.AddToMenu(new ProcessCommand("Региональные настройки", "OpenTFoms"));
            }


            // The flag lives on LocalAdminClientModule, so setting it here keeps any later check
            // of the same flag from adding a second copy of the search button.
            if (!LocalAdminClientModule.FindInsuredAdded)
            {
                CommandCollection collection = commands.GetCollection("ТулбарДляФонда");
                collection.AddToToolBar(new ProcessCommand("Поиск ЗЛ", FindInsuredForFond), "ISZL.Client", "ISZL.Client.Resources.find_insured.ico", CommandDisplayStyle.Default | CommandDisplayStyle.SmallImageIfToolBar);
                LocalAdminClientModule.FindInsuredAdded = true;
            }

            commands.FillLpuList();
            #endregion

            #region УПРАВЛЕНИЕ ГОСПИТАЛИЗАЦИЕЙ

            // All three hospitalization list commands go into this collection. The filter
            // variables declared in the first section are reassigned in the later sections, not
            // redeclared.
            CommandCollection management = commands.GetCollection("Управление госпитализацией");

            #region НАПРАВЛЕНИЯ НА ГОСПИТАЛИЗАЦИЮ

            StandardListFormParameters listFormParameters = new StandardListFormParameters
            {
                Caption = "Направления на госпитализацию",
                Entity = HOSPITALIZATION_REFERRAL.Name,
                StyleType = "COLOR_TYPE",
                Context = Context,
                SaveListState = false,
                MultiSelect = true,
                PreviewForm = typeof(HospitalizationPreviewForm)
            };


            IFastFilterControl siaREFERRAL_DATE = new CommonDateFilterControl
            {
                Lexem = new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE),
                LabelName = "Дата направления",
                DateCompare = CommonDateFilterControl.DateCompareFormat.Date
            };
            
            IFastFilterControl hospitalization = new HospitalizationReferralFilterControl();

            // Both pickers get a hidden criterion siaLocal == true, which limits their selection
            // lists to F003_MO and F002_SMO records flagged local.
            IFastFilterControl moSmo = new CommonMoSmoFilterControl
            {
                MoLexem = new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom),
                SmoLexem = new Path(HOSPITALIZATION_REFERRAL.sipF002Smo),
                MoSelectHiddenFilter = new Criterion(new Path(F003_MO.siaLocal), new ConstOperand(true)),
                SmoSelectHiddenFilter = new Criterion(new Path(F002_SMO.siaLocal), new ConstOperand(true)),
                MoName = "МО, направившая"
            };

            // EntityName ties the target-MO filter to the entity of its list. It is read from
            // listFormParameters after the parameters are built, so the two stay equal.
            TargetMOFilterControl targetMO = new TargetMOFilterControl
            {
                MoLexem = new Path(HOSPITALIZATION_REFERRAL.sipLpuMainTo),
                EntityName = listFormParameters.Entity
            };

            // The list has four filters: referral date, the referral filter, target MO, and the
            // sending MO with the SMO.
            listFormParameters.FilterControls = new List<IFastFilterControl>() { siaREFERRAL_DATE, hospitalization, targetMO, moSmo };

            management.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(listFormParameters)));

            #endregion

            #region ГОСПИТАЛИЗАЦИИ

            // The list has the same shape as the referral list but is bound to HOSPITALIZATION
            // attributes. The date filter uses the hospitalization date, sipReferralLpu is the
            // sending MO, and sipLpuMain is the target MO. No StyleType is set here.
            listFormParameters = new StandardListFormParameters
            {
                Caption = "Госпитализации",
                Entity = HOSPITALIZATION.Name,
                Context = Context,
                SaveListState = false,
                MultiSelect = true,
                PreviewForm = typeof(HospitalizationPreviewForm)
            };

            siaREFERRAL_DATE = new CommonDateFilterControl
            {
                Lexem = new Path(HOSPITALIZATION.siaHOSPITALIZATION_DATE),
                LabelName = "Дата госпитализации",
                DateCompare = CommonDateFilterControl.DateCompareFormat.Date
            };

            hospitalization = new HospitalizationFilterControl();            

            moSmo = new CommonMoSmoFilterControl
            {
                MoLexem = new Path(HOSPITALIZATION.sipReferralLpu),
                SmoLexem = new Path(HOSPITALIZATION.sipF002Smo),
                MoSelectHiddenFilter = new Criterion(new Path(F003_MO.siaLocal), new ConstOperand(true)),
                SmoSelectHiddenFilter = new Criterion(new Path(F002_SMO.siaLocal), new ConstOperand(true)),
                MoName = "МО, направившая"
            };            
            // Here listFormParameters.Entity yields HOSPITALIZATION.Name because
            // listFormParameters was reassigned above. Building this control before that
            // reassignment would bind it to the referral entity.
            targetMO = new TargetMOFilterControl
            {
                MoLexem = new Path(HOSPITALIZATION.sipLpuMain),
                EntityName = listFormParameters.Entity
            };
            
            listFormParameters.FilterControls = new List<IFastFilterControl>() { siaREFERRAL_DATE, hospitalization, targetMO, moSmo };

            management.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(listFormParameters)));
            #endregion 

            #region НАПРАВЛЕНИЯ НА ВМП
            // When the HideVmpReferral feature is present, this list command is skipped. The
            // VMP_REFERRAL form keys stay in GetProcessKeys and GetNotifyKeys either way.
            if (!HideVmpReferral)
            {
                listFormParameters = new StandardListFormParameters
                {
                    Caption = "Направления на ВМП",
                    Entity = VMP_REFERRAL.Name,
                    Context = Context,
                    SaveListState = false,
                    MultiSelect = true
                };

                siaREFERRAL_DATE = new CommonDateFilterControl
                {
                    Lexem = new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE),
                    LabelName = "Дата направления",
                    DateCompare = CommonDateFilterControl.DateCompareFormat.Date
                };

                moSmo = new CommonMoSmoFilterControl
                {
                    MoLexem = new Path(VMP_REFERRAL.sipLpuMain),
                    SmoLexem = new Path(VMP_REFERRAL.sipF002Smo),
                    MoSelectHiddenFilter = new Criterion(new Path(F003_MO.siaLocal), new ConstOperand(true)),
                    SmoSelectHiddenFilter = new Criterion(new Path(F002_SMO.siaLocal), new ConstOperand(true))
                };

                // Only the date filter and the MO/SMO filter are attached; this list has neither a
                // target-MO filter nor an entity-specific filter control.
                listFormParameters.FilterControls = new List<IFastFilterControl>() { siaREFERRAL_DATE, moSmo };
                management.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(listFormParameters)));
            }
            #endregion

            #endregion
            // With the Expertise feature, a CommandPlacement is registered and two list commands
            // are added under the same collection name. Without the feature, this method adds
            // nothing to that collection.
            if (Expertise)
            {
                CommandPlacements.Add(new CommandPlacement("Экспертиза", "SetTreeLinks", string.Empty));
                listFormParameters = new StandardListFormParameters
                {
                    Caption = "Акты от СМО",
                    Entity = SMO_ACT.Name,
                    Context = Context,
                    SaveListState = false,
                    MultiSelect = true
                };
                commands.GetCollection("Экспертиза").Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(listFormParameters)));

                listFormParameters = new StandardListFormParameters
                {
                    Caption = "Файлы актов",
                    Entity = SMO_EXPERTISE_ACT.Name,
                    Context = Context,
                    SaveListState = false,
                    MultiSelect = true
                };
                commands.GetCollection("Экспертиза").Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(listFormParameters)));
            }
        }

        /// <summary>
        /// Both flags are public and static and default to false. The most recent InitializeModule
        /// call sets them for every later reader.
        /// </summary>
        public static bool Expertise = false;
        public static bool HideVmpReferral = false;

        /// <summary>
        /// Returns true when ClientModulesProcessor reports a module with Key as loaded. The method
        /// is static, so callers need no instance.
        /// </summary>
        public static bool IsLoaded()
        {
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }

        /// <summary>
        /// Prepare's switch has cases for the three custom names and for COMMAND_OPEN_FORM. It only
        /// opens SMO_ACT and SMO_ACT_ITEM objects; forms for the other entities listed here are
        /// chosen in Notify.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> list = base.GetProcessKeys();

            list.Add(new ProcessKey("COMMAND_OPEN_FORM", HOSPITALIZATION_REFERRAL.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", CANCEL_HOSPITALIZATION_REFERRAL.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", HOSPITALIZATION.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", MOTION_IN_HOSPITAL.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", FOND._Entity));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", SMO_ACT_ITEM.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", SMO_ACT.Name));

            // The custom process keys pass null as the second argument, where the form keys pass
            // an entity name.
            list.Add(new ProcessKey(FindInsuredForFond, null));
            list.Add(new ProcessKey("OpenTFoms", null));

            list.Add(new ProcessKey("COMMAND_OPEN_FORM", VMP_REFERRAL.Name));

            list.Add(new ProcessKey("OpenInsuredForm", null));
            return list;
        }

        /// <summary>
        /// Each handled case sets SendOnServer to false, even when it queues no form. For example,
        /// COMMAND_OPEN_FORM for a HOSPITALIZATION object is kept off the server here, and its form
        /// is then chosen in Notify.
        /// </summary>
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);

            IForm form = null;
            switch (process.Name)
            {
                case FindInsuredForFond:
                    process.SendOnServer = false;
                    // FindInsuredForRefferalForm opens in Insured mode with the context "readonly"
                    // and runs immediately. Notify accepts "readonly" for HOSPITALIZATION_REFERRAL
                    // and HOSPITALIZATION forms.
                    var baseProcess = OpenFormProcess.Create(new FindInsuredForRefferalForm(FindInsuredForRefferalForm.FindType.Insured), true, "readonly");
                    ProcessOutput output = baseProcess.Run();
                    break;
                case "OpenTFoms":
                    // Without a configured object the user gets a ClientInformationException
                    // instead of a form, matching the check that hides the menu entry in
                    // InitializeModule.
                    if (LocalConfiguration.TFomsRegional != null)
                    {
                        // The form gets the object returned by Clone(), not the configured
                        // instance. Its changes reach the configuration only through MergeFrom,
                        // and only when the run returns a FOND; any other result leaves the
                        // configuration untouched.
                        FOND fOND = OpenFormProcess.Run(LocalConfiguration.TFomsRegional.Clone(), true, Context) as FOND;
                        if (fOND != null)
                        {
                            LocalConfiguration.TFomsRegional.MergeFrom(fOND);
                        }
                    }
                    else
                    {
                        throw new ClientInformationException("Значение appSettings->TFomsRegional не указано в конфигурационном файле службы!", "Ошибка открытия формы Региональные Настройки");
                    }
                    process.SendOnServer = false;
                    break;
                case "OpenInsuredForm":
                    process.SendOnServer = false;
                    // For any object that is not an SMO_ACT_ITEM, no child process is added,
                    // although the process has already been kept off the server.
                    if (process.Object is SMO_ACT_ITEM)
                    {
                        SMO_ACT_ITEM sMO_ACT_ITEM = process.Object as SMO_ACT_ITEM;
                        IForm iform = new InsuredForm();
                        sMO_ACT_ITEM.FetchAttributes = new PathsCollection();
                        // A new PathsCollection replaces any earlier fetch paths. It holds one
                        // three-step path, so a single Fetch loads SchetSluch, SchetZap and
                        // Insured for the navigation below.
                        sMO_ACT_ITEM.FetchAttributes.Add(new Path(
                            SMO_ACT_ITEM.sipSchetSluch,
                            SCHET_SLUCH.sipSchetZap,
                            SCHET_ZAP.sipInsured
                            ));
                        sMO_ACT_ITEM.Fetch();
                        iform.Data = sMO_ACT_ITEM.SchetSluch.SchetZap.Insured;
                        iform.SchemaComponent = this;
                        iform.Context = Context;
                        // The child process opens InsuredForm with the fetched Insured as its data
                        // and this module as its schema component.
                        process.Add(new Process("COMMAND_OPEN_FORM", iform));
                    }
                    break;
                case "COMMAND_OPEN_FORM":
                    process.SendOnServer = false;
                    BaseObject obj = null;
                    if (process.Object is BaseObject)
                    {
                        obj = (BaseObject)process.Object;
                        IForm iform = null;
                        // Only SMO_ACT and SMO_ACT_ITEM match here. Any other entity name leaves
                        // iform null, so nothing is queued.
                        switch (obj.Description.Name)
                        {
                            case SMO_ACT.Name:
                                iform = new SmoActForm();
                                break;
                            case SMO_ACT_ITEM.Name:
                                // An act item is not shown itself. After its SchetSluch reference
                                // is fetched, obj is replaced, so SchetSluchForm receives the
                                // item's SchetSluch rather than the item.
                                iform = new SchetSluchForm();
                                SMO_ACT_ITEM sMO_ACT_ITEM = (SMO_ACT_ITEM)obj;
                                sMO_ACT_ITEM.FetchAttributes = new PathsCollection();
                                sMO_ACT_ITEM.FetchAttributes.Add(SMO_ACT_ITEM.sipSchetSluch);
                                sMO_ACT_ITEM.Fetch();
                                obj = sMO_ACT_ITEM.SchetSluch;
                                break;
                        }
                        if (iform != null)
                        {
                            iform.Data = obj;
                            iform.SchemaComponent = this;
                            iform.Context = Context;
                            process.Add(new Process("COMMAND_OPEN_FORM", iform));
                        }
                    }
                    break;
            }

            if (form != null)
            {
                process.Add(new Process("COMMAND_OPEN_FORM", form));
                process.SendOnServer = false;
            }

        }

        /// <summary>
        /// Notify is asked for these six entities, whose forms it chooses. SMO_ACT and SMO_ACT_ITEM
        /// are absent because Prepare handles them.
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> list = base.GetNotifyKeys();

            list.Add(new ProcessKey("COMMAND_OPEN_FORM", HOSPITALIZATION_REFERRAL.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", CANCEL_HOSPITALIZATION_REFERRAL.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", HOSPITALIZATION.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", MOTION_IN_HOSPITAL.Name));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", FOND._Entity));
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", VMP_REFERRAL.Name));

            return list;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            base.Notify(stage, process, processOutput);

            // Forms are chosen only after the process succeeds; other stages do nothing beyond the
            // base call.
            if (stage == NotifyStage.Success)
            {
                if (process.Name == "COMMAND_OPEN_FORM" && process.Object is BaseObject)
                {
                    process.SendOnServer = false;
                    IForm form = null;
                    BaseObject bo = process.Object as BaseObject;

                    // The context decides ownership. HOSPITALIZATION_REFERRAL and HOSPITALIZATION
                    // accept "fond" or "readonly", and the other four entities accept only "fond".
                    // For example, a MOTION_IN_HOSPITAL opened as "readonly" leaves form null, and
                    // no child is added. A parameter that is not a string becomes null through the
                    // as cast and matches neither value.
                    string context = process.GetParameter("Context") as string;

                    switch (bo.Description.Name)
                    {
                        case HOSPITALIZATION_REFERRAL.Name:
                            if (context == Context || context == "readonly")
                            {
                                // A new record with no CreatePlace gets CreatePlaceType.LPU. A
                                // value that is already set, or any record that is not new, is
                                // left as it is.
                                if (bo.IsNew)
                                {
                                    HOSPITALIZATION_REFERRAL obj = (HOSPITALIZATION_REFERRAL)bo;
                                    if (obj.CreatePlace.IsNull)
                                        obj.CreatePlace.Value = (int)CreatePlaceType.LPU;
                                }

                                form = new HospitalizationReferralForm();
                            }
                            break;
                        // Unlike referrals, a cancellation opens only in the fond context, and
                        // "readonly" yields no form.
                        case CANCEL_HOSPITALIZATION_REFERRAL.Name:
                            if (context == Context)
                            {
                                if (bo.IsNew)
                                {
                                    CANCEL_HOSPITALIZATION_REFERRAL obj = (CANCEL_HOSPITALIZATION_REFERRAL)bo;
                                    if (obj.CreatePlace.IsNull)
                                        obj.CreatePlace.Value = (int)CreatePlaceType.LPU;
                                }

                                form = new CancelHospitalizationReferralForm();
                            }
                            break;
                        case HOSPITALIZATION.Name:
                            if (context == Context || context == "readonly")
                                form = new HospitalizationForm();
                            break;
                        case MOTION_IN_HOSPITAL.Name:
                            if (context == Context)
                                form = new MotionInHospitalForm();
                            break;
                        case FOND._Entity:
                            if (context == Context)
                                form = new FondForm();
                            break;
                        case VMP_REFERRAL.Name:
                            if (context == Context)
                                form = new VmpReferralForm();
                            break;
                    }

                    if (form != null)
                    {
                        // A form that already holds Data keeps it; otherwise the opened object
                        // becomes its data.
                        if (form.Data == null)
                        {
                            form.Data = bo;
                        }
                        form.SchemaComponent = this;
                        process.Add(new Process("COMMAND_OPEN_FORM", form));

                    }
                }
            }
        }

        /// <summary>
        /// For every act and act item, the new and delete commands are removed, whatever the
        /// context or request type. Act items also gain a command that raises OpenInsuredForm,
        /// which Prepare handles.
        /// </summary>
        public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            if (bo is SMO_ACT || bo is SMO_ACT_ITEM)
            {
                collection.RemoveByName(BaseObject.NewObjectCommandName);
                collection.RemoveByName(BaseObject.DeleteObjectCommandName);

                // This reads the static flag set by InitializeModule; until that runs the flag is
                // false, and the command is not offered.
                if(bo is SMO_ACT_ITEM && Expertise.Equals(true))
                    collection.AddToMenu(ProcessCommand.CreateForObject("Открыть карту застрахованного", "OpenInsuredForm"));
            }
        }
        #endregion

    }
}
