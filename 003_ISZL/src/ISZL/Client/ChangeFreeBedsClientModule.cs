/*
 * Adds a dictionary-menu list of free-bed records when a main medical organization is configured,
 * and shows a custom form when such a record is opened from that list. InitializeModule builds the
 * list with a hidden filter chosen by whether the user has a current post. GetProcessKeys and
 * GetNotifyKeys both claim the open-form process for the entity. Notify, at the stage just before
 * the process would go to the server, swaps in FreeBedsInformationForm and keeps the process on
 * the client.
 */
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms.VisualStyles;
using VCLib.Client;
using VCLib.Common;

namespace ISZL.Client
{
    internal class ChangeFreeBedsClientModule : ClientModuleBase
    {
        public static ComponentKey Key = new ComponentKey("ISZL", "ChangeFreeBedsClientModule");

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            CommandCollection collection = commands.GetCollection("Справочники");

            StandardListFormParameters parameters = new StandardListFormParameters();

            

            // Without a main organization, no list command is added at all.
            if (LocalConfiguration.LpuMain != null)
            {
                parameters = new StandardListFormParameters();
                parameters.Caption = "Информация о свободных койках";
                parameters.Entity = FREE_BEDS_INFORMATION.Description.Name;
                // Notify compares the request's form context with this value.
                parameters.Context = "FreeBeds";

                Criteria filterCriteria = new Criteria();
                // A user with a current post sees only records whose bed entry belongs to that
                // post's division.
                if (LocalConfiguration.CurrentPost != null)
                {
                    filterCriteria.Add(new Criterion(
                                new Path(
                                    FREE_BEDS_INFORMATION.sipAmountBed,
                                    AMOUNT_BED.sipDivisionObj),
                                new BaseObjectOperand(
                                    LocalConfiguration.CurrentPost.Division)));
                }
                else
                {
                    // Otherwise the filter combines a fixed condition on the division's medical
                    // terms with an OR group. A record passes when the bed's division belongs to
                    // the main organization, either through its branch or directly.
                    filterCriteria.Add(new Criterion(
                               new Path(
                                   FREE_BEDS_INFORMATION.sipAmountBed,
                                   AMOUNT_BED.sipDivisionObj,
                                    DIVISION.sipV006MedicalTerms),
                               new ConstOperand(3),
                               true));

                    // lpuCriteria is the same object as filterCriteria, so adding the OR group
                    // here extends the hidden filter.
                    Criteria lpuCriteria = filterCriteria;
                    Criteria lpuCriteriaOr = new Criteria(ConditionType.Or);

                    lpuCriteriaOr.Add(new Criterion(
                       new Path(
                           FREE_BEDS_INFORMATION.sipAmountBed,
                           AMOUNT_BED.sipDivisionObj,
                            DIVISION.sipBranch,
                           BRANCH.sipF003Mo),
                       LocalConfiguration.LpuMain == null ? new ConstOperand(null) : new BaseObjectOperand(LocalConfiguration.LpuMain)));

                    lpuCriteriaOr.Add(new Criterion(
                       new Path(
                           FREE_BEDS_INFORMATION.sipAmountBed,

                           AMOUNT_BED.sipDivisionObj,

                           DIVISION.sipF003Mo),
                       LocalConfiguration.LpuMain == null ? new ConstOperand(null) : new BaseObjectOperand(LocalConfiguration.LpuMain)));

                    lpuCriteria.Add(lpuCriteriaOr);
                }
                parameters.HiddenFilterLexem = filterCriteria;
                RootCommand rootCommand = RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters));
                collection.Add(rootCommand);
            }
        }
        public static bool IsLoaded()
        {
            return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(Key);
        }
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            result.Add(new ProcessKey(PROC_STANDARD_OPEN_FORM, FREE_BEDS_INFORMATION.Description.Name));
            return result;
        }

        /// <summary>
        /// Registering the same key for notifications makes Notify get called for free-bed open
        /// requests.
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> result = base.GetNotifyKeys();
            result.Add(new ProcessKey(PROC_STANDARD_OPEN_FORM, FREE_BEDS_INFORMATION.Description.Name));
            return result;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            base.Notify(stage, process, processOutput);
            //Действия тут выполняются после обработки процесса на клиенте и перед его передачей на сервер
            if (stage == NotifyStage.ClientBeforeSendingClientProcess && process.Name == PROC_STANDARD_OPEN_FORM)
            {
                // Only the "FreeBeds" context set on the list gets the custom form, and only then
                // is the process kept from the server.
                string context = process.GetParameter(KEY_FORM_CONTEXT) as string;
                if (process.Object is BaseObject)
                {
                    IForm form = null;
                    BaseObject thisBo = (BaseObject)process.Object;

                    // For example, a free-bed record opened with any other context leaves form
                    // null, so the process is left unchanged.
                    if (thisBo is FREE_BEDS_INFORMATION && context == "FreeBeds")                           
                            {
                                form = new FreeBedsInformationForm();
                            }                            

                    if (form != null)
                    {
                        // SendOnServer is cleared only when a form was built, so every other open
                        // request still goes on to the server.
                        process.SendOnServer = false;
                        ((IFormOwner)form).Data = thisBo;
                        ((IComponentContainer)form).SchemaComponent = (VCLib.ISchemaComponent)this;
                        process.Add(new Process(PROC_STANDARD_OPEN_FORM, form));
                    }
                }
            }
        }
    }
}
