/*
 * Builds the local administration command tree and opens the forms that belong to its records.
 * InitializeModule fills the Паспорт МО collection and adds a toolbar search button once. It also
 * adds a workers list and, when LocalConfiguration.Mo is set, a list of insured people attached to
 * the current organization. GetProcessKeys and GetNotifyKeys declare the processes that Prepare
 * and Notify then handle. Prepare picks a form per entity, confirms forced deletes and opens the
 * insured search, while Notify adds a free-beds form and replaces an F003_MO creation request with
 * a fresh instance. DefineCommands adds a delete command to DISP_DIRECT objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PriteTra;
using PriteTra.Client;
using PriteTra.Client.UI.ListForms;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using VCLib.Common;
using VCLib.Client;
using VCLib.Client.UI;
using VCLib.Expressions;
using VCLib.Entities;
using ZENDEZO.Client.UI;
using PriteTra.Client.ClientModules;
using VCLib.SDProcessing;
using System.Windows.Forms;
using ZENDEZO.Client;
using ISZL.Client.UI;
using ZENDEZO.Entities;
using PriteTra.UI.PropertyGrid;
using System.ComponentModel;
using VCLib.Common.Collections;
using PriteTra.Report;
using PriteTra.Report.UI;
using VCLib.Client.Sign.UI;
using ISZL.Client.Extensions;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace ISZL.Client
{

    class LocalAdminClientModule : ClientModuleBase, ICommandsProvider
    {
        public const string Context = "localadmin";
        /// <summary>
        /// IsLoaded passes this key to the client module processor to ask whether the module is
        /// loaded.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "LocalAdminClientModule"); 

        internal static bool IsLoaded
        {
            get
            {
                return ClientModulesProcessor.IsModuleLoaded(Key);
            }
        }

        /// <summary>
        /// Sends open-form requests for these entities and DeleteCancel for both cancellation
        /// entities to Prepare, and registers FindInsuredForMO with no entity. Prepare has no case
        /// for FREE_BEDS_INFORMATION; its form comes from Notify instead.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", WORKER.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", F003_MO.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.BRANCH.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ISZL.Entities.DIVISION.Name));
            result.Add(new ProcessKey("DeleteCancel", CANCEL_HOSPITALIZATION.Name));
            result.Add(new ProcessKey("DeleteCancel", ISZL.Entities.CANCEL_HOSPITALIZATION_REFERRAL.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", FREE_BEDS_INFORMATION.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", AMOUNT_BED.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", STRUCTURE_BED._Entity));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", DIVISION_LINK_STRUCTURE_BED.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", V020_STRUCTURE_BED.Name));
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", ZENDEZO.Entities.DEFAULT_APPEAL_TYPE_FEATURE.Name));
            result.Add(new ProcessKey(FindInsuredForMO, null));
            return result;
        }

        public const string FindInsuredForMO = "FindInsuredForMO";



        /// <summary>
        /// Because this flag is static, it outlives a module instance: once the search button is on
        /// the toolbar, later InitializeModule calls do not add it again.
        /// </summary>
        internal static bool FindInsuredAdded = false;

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            #region ПАСПОРТ МО
            CommandCollection LpuCollection = commands.GetCollection("Паспорт МО");

            // The search button and the LPU list are added only when LocalConfiguration.LpuMain is
            // set; the workers list below is added either way.
            if (LocalConfiguration.LpuMain != null)
            {
                if (!FindInsuredAdded)
                {
                    CommandCollection ToolbarColl = commands.GetCollection("ТулбарДляМО");
                    ToolbarColl.AddToToolBar(new ProcessCommand("Поиск ЗЛ", FindInsuredForMO), "ISZL.Client", "ISZL.Client.Resources.find_insured.ico", CommandDisplayStyle.Button);
                    FindInsuredAdded = true;
                }

                LpuCollection.FillLpuList(LocalConfiguration.LpuMain);
            }


            //Workers
            StandardListFormParameters par = new StandardListFormParameters();
            par.Caption = "Сотрудники";
            par.Entity = WORKER.Name;
            par.MultiSelect = true;


            LpuCollection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(par)));

            #endregion


            #region Прикрепленное население

            if (LocalConfiguration.Mo != null)
            {
                // A SetTreeLinks placement is registered under the same caption as the list
                // command added below.
                PriteTra.Client.Configuration.CommandPlacements.Add(new CommandPlacement("Прикрепленное население",
                    "SetTreeLinks", string.Empty));

                // This hidden filter keeps only insured people who have an attachment record whose
                // Mo is the current-organization parameter and whose Insured equals the InsuredID
                // of the outer insured query, which OwnerQueryLevel 1 refers to.
                CriterionExists ce = new CriterionExists();
                ce.EntityName = MO_ATTACHMENT.Name;
                Criteria c = new Criteria();

                c.Add(new Criterion(new Path(MO_ATTACHMENT.sipMo),
                    new ParamHolderParam(ParametersHolder.StepCurrentOrganization)));

                c.Add(new Criterion(new Path(MO_ATTACHMENT.sipInsured), new Path(INSURED.siaInsuredID) { OwnerQueryLevel = 1 }));
                ce.Condition = c;

                StandardListFormParameters insuredParameters = new StandardListFormParameters();
                insuredParameters.Caption = "Прикрепленное население";
                insuredParameters.Entity = INSURED.Name;
                insuredParameters.MultiSelect = true;
                insuredParameters.Context = Context;

                insuredParameters.HiddenFilterLexem = ce;
                
                commands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(insuredParameters)));
            }

            #endregion

        }

        public override void Prepare(VCLib.Common.Process process, ProcessOutput processOutput)
        {
            // The base module prepares the process first; the cases below then add forms or child
            // processes to it.
            base.Prepare(process, processOutput);

            switch (process.Name)
            {
                case "COMMAND_OPEN_FORM":

                    string context = process.GetParameter("Context") as string;

                    BaseObject bo = process.Object as BaseObject;
                    IForm form = null;

                    // Entities without a case here get no form, but the process is still kept on
                    // the client.
                    switch (bo.Description.Name)
                    {
                        case WORKER.Name:
                            form = new WorkerForm();
                            break;
                        case F003_MO.Name:
                            form = new LpuMainForm();
                            break;
                        case ISZL.Entities.BRANCH.Name:
                            form = new BranchForm();
                            break;
                        case ISZL.Entities.DIVISION.Name:
                            form = new DivisionForm();
                            break;
                        case AMOUNT_BED.Name:
                            form = new AmountBedForm();
                            break;
                        case DIVISION_LINK_STRUCTURE_BED.Name:
                            form = new DivisionLinkStructureBedForm();
                            break;
                        case STRUCTURE_BED._Entity:
                            form = new StructureBedForm();
                            break;
                        case V020_STRUCTURE_BED.Name:
                            form = new V020StructureBedForm();
                            break;
                        case ZENDEZO.Entities.DEFAULT_APPEAL_TYPE_FEATURE.Name:
                            form = new AutoDataForm();
                            break;

                    }

                    if (form != null)
                    {
                        form.Data = bo;
                        form.SchemaComponent = this;

                        process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", form));
                    }
                    process.SendOnServer = false;
                    break;
                case "DeleteCancel":


                    // The process itself never goes to the server. A delete process carrying the
                    // Delete flag is added only after the user answers Yes; answering No leaves
                    // nothing to run.
                    process.SendOnServer = false;
                    if (MessageBox.Show("Вы действительно хотите удалить выделенный объект?", "Подтверждение удаления объекта.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process delProc = DeleteProcess.Create(process.Object as BaseObject);
                        delProc.SetParameterValue("Delete", true);//Принудительное удаление
                        process.Add(delProc);
                    }

                    break;
                // This toolbar search command runs an open-form process for the search form in
                // Insured mode, in the localadmin context, on the client only.
                case FindInsuredForMO:

                    process.SendOnServer = false;

                    //В данный момент открывается только на поиск
                    Process procOpen = OpenFormProcess.Create(new FindInsuredForRefferalForm(FindInsuredForRefferalForm.FindType.Insured), true, Context);

                    ProcessOutput output = procOpen.Run();
                    break;
            }
        }

        /// <summary>
        /// Subscribes to the opening of FREE_BEDS_INFORMATION forms and to every creation request,
        /// whatever its entity.
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> result = base.GetNotifyKeys();
            result.Add(new ProcessKey("COMMAND_OPEN_FORM", FREE_BEDS_INFORMATION.Name));
            result.Add(new ProcessKey("COMMAND_CREATE", null));
            return result;
        }

        public override void Notify(NotifyStage stage, VCLib.Common.Process process, ProcessOutput processOutput)
        {
            base.Notify(stage, process, processOutput);

            // After preparation, an open-form request for free-beds information gets a
            // FreeBedsInformationForm unless its context is FreeBeds. Any BaseObject reaching this
            // branch is kept on the client even when no form is chosen.
            if (stage == NotifyStage.AfterPrepare && process.Name == "COMMAND_OPEN_FORM")
            {
                string context = process.GetParameter("Context") as string;

                if (process.Object is BaseObject)
                {
                    process.SendOnServer = false;

                    IForm form = null;

                    BaseObject bo = process.Object as BaseObject;

                    if (bo is FREE_BEDS_INFORMATION && context != "FreeBeds")
                    {
                        form = new FreeBedsInformationForm();
                    }

                    if (form != null)
                    {
                        form.Data = bo;
                        form.SchemaComponent = this;
                        process.Add(new VCLib.Common.Process("COMMAND_OPEN_FORM", form));
                    }
                }
            }

            if(stage == NotifyStage.AfterPrepare && process.Name == "COMMAND_CREATE")
            {
                // Here the process object is the entity name string rather than an object. It is
                // replaced with a new, initialized F003_MO instance, and ForceModal is set on the
                // process.
                if(object.Equals(process.Object, F003_MO.Name))
                {
                    F003_MO f003 = F003_MO.GetInstance(string.Empty);
                    f003.SetIsNewFlag();
                    f003.Init();
                    process.Object = f003;
                    process.SetParameterValue("ForceModal", true);
                }
            }
        }

        /// <summary>
        /// Adds a command that opens the branch under the branch's name, unless a RootCommand of
        /// that name is already in the collection. A found command of another type counts as
        /// absent, so a second one is added.
        /// </summary>
        internal static void AddBranchInfo(CommandCollection commands, ISZL.Entities.BRANCH branch)
        {
            RootCommand c = commands.FindByName(branch.NAME.Value) as RootCommand;
            if (c == null)
            {
                c = RootCommand.CreateForAction(ProcessCommand.CreateForEntity(branch.NAME.Value, "COMMAND_OPEN_FORM", branch.GetTheSameObject()));
                commands.Add(c);
            }
        }

        public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            //Направление
            if (bo is DISP_DIRECT)
            {
                DISP_DIRECT direct = bo as DISP_DIRECT;
                // The delete command is added only when no ProcessCommand of that name is already
                // present, so repeated requests do not duplicate it.
                if (!(collection.FindByName(BaseObject.DeleteObjectCommandName) is ProcessCommand))
                {
                    collection.AddToAll(ProcessCommand.CreateForObject(BaseObject.DeleteObjectCommandName, "COMMAND_DELETE", ProcessCommandPurpose.Delete), "VCLib.Client", "VCLib.Client.DbControls.Icons.Remove.ico", true);
                }
            }

        }
    }
}
