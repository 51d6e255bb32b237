/*
 * Builds the client-side "Справочники" (dictionaries) menu and decides which edit form opens for
 * each dictionary entity. InitializeModule adds list-opening commands, some only when a feature
 * key is present, and many limited to rows of the local medical organization. GetProcessKeys
 * registers the process name and entity pairs that Prepare then handles: it creates a form,
 * pre-fills the owning organization on new records, or, for DICT_FILES, uploads or launches a
 * file, and clears SendOnServer. GetNotifyKeys and Notify pick visits-plan forms after a
 * successful open request. DefineCommands removes or adds toolbar commands based on the object
 * type and the current user's organization kind.
 */
using PriteTra;
using PriteTra.Client;
using PriteTra.Client.ClientModules;
using PriteTra.Client.ClientModules.UI;
using PriteTra.Common;
using PriteTra.Common.Holders;
using PriteTra.Common.UI;
using PriteTra.Controls;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ZENDEZO.Client;
using VCLib.Common;
using VCLib.Client;
using Path = PriteTra.Expression.Path;
using Process = VCLib.Common.Process;

namespace ISZL.Client
{
    /// <summary>
    /// Клиетский модуль Справочников
    /// </summary>
    class DictionariesClientModule : ClientModuleBase, ICommandsProvider
    {        

        /// <summary>
        /// Ключ клиентского модуля
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "DictionariesClientModule");

        /// <summary>
        /// Process name shared by three places: the registration in GetProcessKeys, the case in
        /// Prepare that opens KsgV024Form, and the toolbar command built in DefineCommands.
        /// Renaming it in one place but not the others breaks the toolbar action.
        /// </summary>
        const string ManageKsgV024Links = "ManageKsgV024Links";

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            // Every list command registered by this method goes into this one collection, so all
            // of them appear under the same menu group.
            CommandCollection dictionaries = commands.GetCollection("Справочники");

            //F001 Территориальные ОМС
            StandardListFormParameters F001Params = new StandardListFormParameters();
            F001Params.Caption = "F001-Справочник территориальных фондов ОМС";
            F001Params.Entity = "ISZL.F001_TFOMS";

            // The two criteria on D_END are combined into one Criteria group, and the list's
            // hidden filter is set to its negation. Rows for which the group holds are kept out of
            // the F001 list without the user seeing or being able to change the filter.
            Criteria true_end = new Criteria();
            true_end.Add(new Criterion(F001_TFOMS.siaD_END, new ConstOperand(null), true));
            true_end.Add(new Criterion(F001_TFOMS.siaD_END, new ParamHolderParam(ParametersHolder.StepCurrentDate), CriterionOperator.NotEQ));
            F001Params.HiddenFilterLexem = new Not(true_end);

            // Each entry follows the same pattern: the list parameters become an open-list process
            // command, which is wrapped in a root command and appended to the menu.
            dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(F001Params)));

            // F002 Страховые компании
            StandardListFormParameters F002SmoParams = new StandardListFormParameters();
            F002SmoParams.Caption = "F002-Единый реестр страховых медицинских организаций";
            F002SmoParams.Entity = "ISZL.F002_SMO";
            // Only SMO rows whose IsActive flag equals true are listed.
            F002SmoParams.HiddenFilterLexem = new Criterion(F002_SMO.siaIsActive, new ConstOperand(true));
            dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(F002SmoParams)));

         

            // F003 МОшки
            StandardListFormParameters F003Params = new StandardListFormParameters();
            F003Params.Caption = "F003-Единый реестр медицинских организаций ОМС";
            F003Params.Entity = "ISZL.F003_MO";
            F003Params.HiddenFilterLexem = new Criterion(F003_MO.siaIsActive, new ConstOperand(true));
            dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(F003Params)));            
            
            // F031 Единый реестр медицинских организаций
            StandardListFormParameters F031Params = new StandardListFormParameters();
            F031Params.Caption = "F031-Единый реестр медицинских организаций";
            F031Params.Entity = "ISZL.F031_ERMO";
            // F031 and F032 set no hidden filter, so their lists show every row of the entity.
            dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(F031Params)));

            // F032 Реестр медицинских организаций, осуществляющих деятельность в сфере обязательного медицинского страхования
            StandardListFormParameters F032Params = new StandardListFormParameters();
            F032Params.Caption = "F032-Реестр медицинских организаций, осуществляющих деятельность в сфере ОМС";
            F032Params.Entity = "ISZL.F032_TRMO";
            dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(F032Params)));

            // Only whether the key is present is tested, never its value. A missing key gives null
            // from the Hashtable indexer and skips the block, while any stored value, even false,
            // enables these five lists.
            if (features["ShowAdditionalDict"] != null)
            {
                // Графики плановых выездов мобильных бригад
                StandardListFormParameters dictMbrigSheduleParams = new StandardListFormParameters();
                dictMbrigSheduleParams.Caption = "График плановых выездов мобильных бригад";
                dictMbrigSheduleParams.Entity = "ISZL.DICT_MBRIG_SHEDULE";
                // When no local medical organization is configured, no filter is set and the list
                // shows the rows of all organizations. Otherwise only rows whose F003Mo equals the
                // local one are shown. The same rule repeats for the next four lists.
                if (LocalConfiguration.Mo != null)
                {
                    dictMbrigSheduleParams.HiddenFilterLexem = new Criterion(new Path(DICT_MBRIG_SHEDULE.sipF003Mo), new BaseObjectOperand(LocalConfiguration.Mo));
                }
                dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dictMbrigSheduleParams)));

                StandardListFormParameters dictShedulemoParams = new StandardListFormParameters();
                dictShedulemoParams.Caption = "График работы МО";
                dictShedulemoParams.Entity = "ISZL.DICT_SHEDULE_MO";
                if (LocalConfiguration.Mo != null)
                {
                    dictShedulemoParams.HiddenFilterLexem = new Criterion(new Path(DICT_SHEDULE_MO.sipF003Mo), new BaseObjectOperand(LocalConfiguration.Mo));
                }
                dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dictShedulemoParams)));

                StandardListFormParameters dictPlanPmParams = new StandardListFormParameters();
                dictPlanPmParams.Caption = "План профилактических мероприятий";
                dictPlanPmParams.Entity = "ISZL.DICT_PLAN_PM";
                if (LocalConfiguration.Mo != null)
                {
                    dictPlanPmParams.HiddenFilterLexem = new Criterion(new Path(DICT_PLAN_PM.sipF003Mo), new BaseObjectOperand(LocalConfiguration.Mo));
                }
                dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dictPlanPmParams)));

                StandardListFormParameters dictRespPersonParams = new StandardListFormParameters();
                dictRespPersonParams.Caption = "Порядок маршрутизации";
                // The routing entry is backed by DICT_FILES. Opening one of its records in Prepare
                // uploads or launches a file instead of showing a form.
                dictRespPersonParams.Entity = "ISZL.DICT_FILES";
                if (LocalConfiguration.Mo != null)
                {
                    dictRespPersonParams.HiddenFilterLexem = new Criterion(new Path(DICT_FILES.sipF003Mo), new BaseObjectOperand(LocalConfiguration.Mo));
                }
                dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dictRespPersonParams)));

                StandardListFormParameters dictRespParams = new StandardListFormParameters();
                dictRespParams.Caption = "Сведения об ответственном лице в МО";
                dictRespParams.Entity = "ISZL.DICT_RESP_PERSON";
                if (LocalConfiguration.Mo != null)
                {
                    dictRespParams.HiddenFilterLexem = new Criterion(new Path(DICT_RESP_PERSON.sipF003Mo), new BaseObjectOperand(LocalConfiguration.Mo));
                }
                dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dictRespParams)));
            }



            if (features["ShowInsuranceReps"] != null)
            {
                // Страховые представители и операторы
                StandardListFormParameters dictAgentParams = new StandardListFormParameters();
                dictAgentParams.Caption = "Реестр ст. представителей и операторов ФОНДа";
                dictAgentParams.Entity = "ISZL.DICT_INSURANCE_AGENT";
                // The agent list is narrowed to the local organization only when that organization
                // is an SMO. Any other organization kind, or none, sees every agent.
                if (LocalConfiguration.Organization is SMO)
                {
                    dictAgentParams.HiddenFilterLexem = new Criterion(new Path(DICT_INSURANCE_AGENT.sipOrganization), new BaseObjectOperand(LocalConfiguration.Organization));
                }
                dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(dictAgentParams)));
            }

            // The violations list has no hidden filter.
            if (features["ShowViolations"] != null)
            {
                // Нарушения обязательств
                StandardListFormParameters nrushParams = new StandardListFormParameters();
                nrushParams.Caption = "Нарушения";
                nrushParams.Entity = "ISZL.VIOLATION";
                dictionaries.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(nrushParams)));
            }
        }
        /// <summary>
        /// Lets other modules check through Key whether this module is loaded, as this module does
        /// with AdministratorClientModule.
        /// </summary>
        public static bool IsLoaded()
        {
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }

        public override List<ProcessKey> GetProcessKeys()
        {
            // The base keys are kept and these are appended. Each pair is a process name plus an
            // entity name (null for the KSG process) that Prepare will receive. An entity added
            // here also needs a matching case in Prepare, or it only gets SendOnServer cleared and
            // no form.
            List<ProcessKey> processKeys = base.GetProcessKeys();
            processKeys.Add(new ProcessKey(ManageKsgV024Links, null));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.STREET"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.CITY"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.RAJON"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.REGION"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.COUNTRY"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DISTRICT"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.F002_SMO"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.F003_MO"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.O005_OKOPF"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.BRANCH"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DIVISION"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DIVISION_LINK_STRUCTURE_BED"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.STRUCTURE_BED"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.AMOUNT_BED"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "VCLib.DATAFORM_TEMPLATE"));
            // No inner case in Prepare names ISZL.VISITS_PLAN. Forms for visits plans are chosen
            // in Notify, which registers the same pair through GetNotifyKeys.
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.VISITS_PLAN"));            
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.FOND"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.MO"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.SMO"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_INSURANCE_AGENT"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_SERVICE_MO"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_MBRIG_SHEDULE"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_SHEDULE_MO_DAYS"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_SHEDULE_MO"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_PLAN_PM"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_FILES"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_RESP_PERSON"));            
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.GENDER_AGE_GROUP"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.DICT_PLAN_PM_GROUP"));
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ZENDEZO.APPEAL_TYPE"));
            
            return processKeys;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            // Base preparation runs first for every process, and the switch below only adds to it.
            base.Prepare(process, processOutput);
            switch (process.Name)
            {
                case ManageKsgV024Links:
                    // The KSG link editor is opened locally as a child open-form process.
                    process.SendOnServer = false;
                    process.Add(OpenFormProcess.Create(new KsgV024Form()));
                    break;
                case "COMMAND_OPEN_FORM":
                    // The cast assumes every COMMAND_OPEN_FORM routed here carries a BaseObject.
                    // Any other object type would throw InvalidCastException.
                    BaseObject baseObject = (BaseObject)process.Object;
                    IForm form = null;
                    // The form is chosen by the entity description name. A name without a case
                    // leaves form null, so nothing is opened for it.
                    switch (baseObject.Description.Name)
                    {
                        case "ISZL.STREET":
                            form = new StreetForm();
                            break;
                        case "ISZL.CITY":
                            form = new CityForm();
                            break;
                        case "ISZL.RAJON":
                            form = new RajonForm();
                            break;
                        case "ISZL.REGION":
                            form = new RegionForm();
                            break;
                        case "ISZL.COUNTRY":
                            form = new CountryForm();
                            break;
                        case "ISZL.DISTRICT":
                            form = new DistrictForm();
                            break;
                        case "VCLib.DATAFORM_TEMPLATE":
                            form = new DataFormTemplate();
                            break;
                        case "ISZL.F002_SMO":
                            form = new F002SmoForm();
                            break;
                        case "ISZL.O005_OKOPF":
                            // OKOPF records have no dedicated form and use the generic
                            // AutoDataForm.
                            form = new PriteTra.UI.Common.AutoDataForm();
                            break;
                        case "ISZL.F003_MO":
                            form = new LpuMainForm();
                            break;
                        case "ISZL.BRANCH":
                            form = new BranchForm();
                            break;
                        case "ISZL.DIVISION":
                            form = new DivisionForm();
                            break;
                        case "ISZL.DIVISION_LINK_STRUCTURE_BED":
                            form = new DivisionLinkStructureBedForm();
                            break;
                        case "ISZL.STRUCTURE_BED":
                            form = new StructureBedForm();
                            break;
                        case "ISZL.AMOUNT_BED":
                            form = new AmountBedForm();
                            break;
                        case "ISZL.FOND":
                            form = new FondForm();
                            break;
                        case "ISZL.MO":
                            form = new MoForm();
                            break;
                        case "ISZL.SMO":
                            form = new SmoForm();
                            break;                        

                        case "ISZL.DICT_RESP_PERSON":
                            // Only new records get the local organization written in before the
                            // form opens, so existing records keep their owner. If
                            // LocalConfiguration.Mo is null, the new record's F003Mo is set to
                            // null.
                            if (baseObject.IsNew)
                            {
                                ((DICT_RESP_PERSON)baseObject).F003Mo = LocalConfiguration.Mo;
                            }
                            form = new DictRespPersonForm();
                            break;

                        case "ISZL.DICT_INSURANCE_AGENT":                            
                            form = new DictInsuranceAgentForm();
                            break;

                        case "ISZL.DICT_MBRIG_SHEDULE":
                            if (baseObject.IsNew)
                            {
                                ((DICT_MBRIG_SHEDULE)baseObject).F003Mo = LocalConfiguration.Mo;
                            }
                            form = new DictMbrigSheduleForm();
                            break;                        
                        
                        case "ISZL.DICT_PLAN_PM":
                            if (baseObject.IsNew)
                            {
                                ((DICT_PLAN_PM)baseObject).F003Mo = LocalConfiguration.Mo;
                            }
                            form = new DictPlanPmForm();
                            break;

                        case "ISZL.DICT_PLAN_PM_GROUP":                            
                            form = new DictPlanPmGroupForm();
                            break;
                        
                        case "ISZL.DICT_SERVICE_MO":
                            form = new DictServiceMoForm();
                            break;
                        
                        case "ISZL.DICT_SHEDULE_MO_DAYS":
                            form = new DictSheduleMoDaysForm();
                            break;

                        case "ISZL.GENDER_AGE_GROUP":
                            form = new GenderAgeGroupForm();
                            // The age-group form is forced read-only unless the administrator
                            // module is loaded.
                            form.ForceReadOnly = !AdministratorClientModule.IsLoaded();
                            break;

                        
                        case "ISZL.DICT_SHEDULE_MO":
                            if (baseObject.IsNew)
                            {
                                ((DICT_SHEDULE_MO)baseObject).F003Mo = LocalConfiguration.Mo;
                            }
                            // The MO schedule uses the generic AutoDataForm once the new record
                            // has been pre-filled.
                            form = new PriteTra.UI.Common.AutoDataForm();
                            break;

                        case "ZENDEZO.APPEAL_TYPE":
                            form = new ZENDEZO.Client.AppealTypeForm();
                            break;

                        case "ISZL.DICT_FILES":
                            // This case never assigns form, so no form process is added. A new
                            // record is filled from a chosen file and saved at once, while an
                            // existing one is fetched and opened with the system's associated
                            // program.
                            DICT_FILES myDocument = (DICT_FILES)baseObject;
                            if (myDocument.IsNew)
                            {
                                OpenFileDialog _VaspDialog = new OpenFileDialog();
                                // With Multiselect off, FileNames holds at most one path, so the
                                // loop below runs at most once.
                                _VaspDialog.Multiselect = false;
                                _VaspDialog.Filter = "Все файлы (*.*)|*.*";
                                if (_VaspDialog.ShowDialog() == DialogResult.OK)
                                {
                                    foreach (string fileName in _VaspDialog.FileNames)
                                    {
                                        byte[] bytes = File.ReadAllBytes(fileName);
                                        // A zero-length file is skipped, and nothing is saved.
                                        // Cancelling the dialog also leaves the new record
                                        // unsaved.
                                        if (bytes.Length > 0)
                                        {
                                            // Owner, content, name and description are all set
                                            // before Save, and the description simply repeats the
                                            // bare file name. For example, "D:\docs\route.pdf"
                                            // gives "route.pdf" for both fields.
                                            myDocument.F003Mo = LocalConfiguration.Mo;
                                            myDocument.Content.Value = File.ReadAllBytes(fileName);
                                            myDocument.Name.Value = System.IO.Path.GetFileName(fileName);
                                            myDocument.FileDescription.Value = System.IO.Path.GetFileName(fileName);
                                            // The record is saved directly from the client here
                                            // rather than through an edit form.
                                            myDocument.Save();
                                        }
                                    }
                                }
                                

                            }
                            else
                            {
                                // The fetch is limited to the content and name attributes, the
                                // only two read afterwards.
                                myDocument.FetchAttributes = new PathsCollection();
                                myDocument.FetchAttributes.Add(VCLib.Entities.FILE.siaContent);
                                myDocument.FetchAttributes.Add(VCLib.Entities.FILE.siaName);
                                myDocument.Fetch();

                                byte[] bytes = (byte[])myDocument.Content.Value;

                                // Only the file-name part of the stored Name is used. A name of
                                // "plan.docx" therefore becomes "plan.docx" inside the user's temp
                                // directory, so two records with the same name write to the same
                                // path.
                                String tempPath = System.IO.Path.Combine(Utils.UserTempDirectory, System.IO.Path.GetFileName(myDocument.Name.Value));
                                if (File.Exists(tempPath))
                                {
                                    // Any earlier copy at that path is deleted before the bytes
                                    // are written, so the launched file always holds the freshly
                                    // fetched content.
                                    File.Delete(tempPath);
                                }
                                File.WriteAllBytes(tempPath, bytes);

                                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();

                                var startInfo = new ProcessStartInfo(tempPath);
                                startInfo.CreateNoWindow = false;
                                // With shell execution, the path is opened by whatever program the
                                // system associates with the file's extension. CreateNoWindow has
                                // no effect in that mode.
                                startInfo.UseShellExecute = true;
                                startInfo.WindowStyle = ProcessWindowStyle.Maximized;

                                myProcess.StartInfo = startInfo;
                                myProcess.Start();
                                process.SendOnServer = false;

                            }
                            break;
                    }
                    // Only a case that produced a form leads to an open-form process. The form
                    // gets the object as data and this module as its schema component.
                    if (form != null)
                    {
                        form.Data = baseObject;
                        form.SchemaComponent = this;
                        process.Add(new Process("COMMAND_OPEN_FORM", form));
                    }
                    // SendOnServer is cleared for every COMMAND_OPEN_FORM reaching this point,
                    // including entity names with no case and the DICT_FILES upload path.
                    process.SendOnServer = false;
                    break;
            }
        }

        public override List<ProcessKey> GetNotifyKeys()
        {
            // Notification is requested only for the visits-plan open request, so Notify receives
            // no other entity.
            List<ProcessKey> processKeys = base.GetNotifyKeys();
            processKeys.Add(new ProcessKey("COMMAND_OPEN_FORM", "ISZL.VISITS_PLAN"));
            return processKeys;
        }
	
        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            base.Notify(stage, process, processOutput);
            // Form selection happens only at the Success stage of an open-form process. Other
            // stages and process names just pass through the base call.
            if (stage == NotifyStage.Success && process.Name == "COMMAND_OPEN_FORM")
            {
                string context = process.GetParameter("Context") as string;
                if (process.Object is BaseObject)
                {
                    // SendOnServer is cleared for any BaseObject here, even when neither
                    // visits-plan type matches and no form is added.
                    process.SendOnServer = false;

                    IForm form = null;
                    BaseObject bo = (BaseObject)process.Object;
                    // The form is picked by the object's runtime type: an LPU_VISITS_PLAN gets
                    // LpuVisitsPlanForm, and a DIVISION_VISITS_PLAN gets VisitsPlanForm.
                    if (bo is LPU_VISITS_PLAN)
                    {
                        form = new LpuVisitsPlanForm();
                    }
                     
                    else if (bo is DIVISION_VISITS_PLAN)
                    {
                        form = new VisitsPlanForm();
                    }
                    if (form != null)
                    {
                        form.Data = bo;
                        form.SchemaComponent = this;
                        process.Add(new Process("COMMAND_OPEN_FORM", form));
                    }
                }
            }
        }

        /// <summary>
        /// Called through ICommandsProvider to adjust the commands offered for an object. The type
        /// checks are separate ifs, so every matching rule is applied to the same collection.
        /// </summary>
        public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            if (bo is KSG_V024_LINK)
            {
                // SupervisorClientModule.IsLoaded is used as a property here, while this module's
                // IsLoaded is a static method.
                if (SupervisorClientModule.IsLoaded)
                {
                    // The toolbar command starts the ManageKsgV024Links process that Prepare turns
                    // into KsgV024Form. Its icon is looked up by resource name in this assembly.
                    collection.AddToToolBar(
                        ProcessCommand.CreateForEntity("Редактировать связи КСГ и схем лечения", ManageKsgV024Links),
                        GetType().Assembly.GetName().Name,
                        "ISZL.Client.Resources.view-process-all-tree.ico",
                        CommandDisplayStyle.ImageAndText);
                }
            }

            if (bo is STRUCTURE_BED)
            {
                if (!SupervisorClientModule.IsLoaded)
                {
                    // Standard commands are removed by their display names. These strings must
                    // match the names of the list's built-in commands, or nothing is removed.
                    collection.RemoveByName("Новый");
                    collection.RemoveByName("Удалить");
                    collection.RemoveByName("Свойства");
                }
            }
            if (bo is DICT_INSURANCE_AGENT)
            {
                // This check uses the current user's organization, while the agent list filter in
                // InitializeModule uses LocalConfiguration.Organization. MO users lose create and
                // delete but keep the other commands.
                if (LocalConfiguration.CurrentUser.Organization is MO)
                {
                    collection.RemoveByName("Новый");
                    collection.RemoveByName("Удалить");
                }
            }
            if ((bo is DICT_MBRIG_SHEDULE) ||
                (bo is DICT_SHEDULE_MO)||
                (bo is DICT_PLAN_PM)||
                bo is DICT_RESP_PERSON)
            {
                // For the four MO-owned schedule and plan dictionaries, users from an SMO or a
                // fund cannot create or delete records.
                if ((LocalConfiguration.CurrentUser.Organization is SMO)||
                    (LocalConfiguration.CurrentUser.Organization is FOND))
                {
                    collection.RemoveByName("Новый");
                    collection.RemoveByName("Удалить");
                }
            }
            if (bo is DICT_FILES)
            {
                // For file records, create and delete stay only for MO users. A user with no
                // organization also loses them, because the is test on null is false and its
                // negation is true.
                if (!(LocalConfiguration.CurrentUser.Organization is MO))
                {
                    collection.RemoveByName("Новый");
                    collection.RemoveByName("Удалить");
                }
            }
        }
    }
}
