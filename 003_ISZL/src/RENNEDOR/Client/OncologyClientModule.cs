/*
 * Registers the oncology section of the client: list commands for insured persons and for
 * completed treatment cases, an optional violations view, and a toolbar button that starts the
 * oncology search. When the current organization is an SMO, one shared criteria group limits cases
 * to those tied to this SMO or to no SMO, and both lists reuse it. GetProcessKeys declares which
 * processes this module receives in Prepare. There the search runs on the client in a loop, and
 * form opening is kept off the server.
 */
using System.Collections;
using System.Collections.Generic;

using PriteTra;
using PriteTra.Client;
using PriteTra.Client.ClientModules;
using PriteTra.Client.Configuration;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;

using VCLib.Client;
using VCLib.Common;
using VCLib.Entities;

using ISZL.Client;
using ISZL.Client.DataForms;
using ISZL.Entities;
using RENNEDOR.Entities;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess;

namespace RENNEDOR.Client
{
    internal class OncologyClientModule :
        ClientModuleBase, ICommandsProvider
    {
        public static ComponentKey Key = new ComponentKey("RENNEDOR", "OncologyClientModule");
        internal static bool IsLoaded => ClientModulesProcessor.IsModuleLoaded(Key);

        public const string Context = "nestedOnko";
        public const string OncologySearchProcess = "OncologySearchProcess";

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            CommandCollection cc = commands.GetCollection("Онкология");

            // Застрахованные с законченными онкологическими случаями
            Criteria ifcExist = null;
            // ifcExist stays null for any organization that is not an SMO. In that case the first
            // list passes null as the child condition, and the second list adds no SMO
            // restriction.
            if (LocalConfiguration.Organization is SMO smoOrg)
            {
                // This is an OR group: a case matches when its SMO code equals this organization's
                // code, or when its SMO link is empty.
                ifcExist = new Criteria(ConditionType.Or);
                ifcExist.Add(new Criterion(ONK_COMPLETE_TREATMEN_CASE.sipF002Smo,
                    new ConstOperand(smoOrg.GetAttribute(new Path(SMO.sipF_002_Smo, F002_SMO.siaSMOCOD)))));
                ifcExist.Add(new Criterion(ONK_COMPLETE_TREATMEN_CASE.sipF002Smo, new ConstOperand(null)));
            }

            StandardListFormParameters slpp = new StandardListFormParameters
            {
                Caption = "Застрахованные",
                Entity = INSURED.TypeName,
                Context = OncologyClientModule.Context,
                MultiSelect = true,
            };
            // An insured person is listed only with at least one completed case that meets
            // ifcExist and with no recorded date of death.
            Criteria criteria = new Criteria();
            criteria.Add(new CriterionChildExists(ONK_COMPLETE_TREATMEN_CASE.TypeName,
                INSURED.sicOnkCompleteTreatmenCases, ifcExist));
            criteria.Add(new Criterion(INSURED.siaDateDeath, new ConstOperand(null)));
            slpp.HiddenFilterLexem = criteria;
            cc.Add(ProcessCommand.CreateOpenListCommand(slpp));

            // Законченные онкологические случаи
            slpp = new StandardListFormParameters
            {
                Caption = "Случаи",
                Entity = ONK_COMPLETE_TREATMEN_CASE.TypeName,
                MultiSelect = true,
            };
            criteria = new Criteria();
            // The same death-date rule is reached through the case's insured link, so cases of
            // deceased persons are hidden.
            criteria.Add(new Criterion(new Path(ONK_COMPLETE_TREATMEN_CASE.sipInsured, INSURED.siaDateDeath),
                new ConstOperand(null)));
            if (ifcExist != null)
            {
                criteria.Add(ifcExist);
            }
            slpp.HiddenFilterLexem = criteria;
            cc.Add(ProcessCommand.CreateOpenListCommand(slpp));

            // Нарушения
            if (ViolationsViewerClientModule.IsLoaded)
            {
                // The violations command needs both the viewer module and a group setting with the
                // matching name. If the query returns several settings, only the first is opened,
                // in the "view" context.
                Query q = new Query(VIOLATIONS_GROUP_SETTING.TypeName,
                    new Criterion(VIOLATIONS_GROUP_SETTING.siaName, new ConstOperand("Онкология")));

                QueryResult qr = q.Run();
                if (qr.Count > 0)
                {
                    cc.Add(ProcessCommand.CreateForEntity("Нарушения", OpenFormProcess.Create(qr[0], false, "view")));
                }

            }

            // The search button goes on the doctors' toolbar collection. Its icon is loaded from
            // an embedded resource of the RENNEDOR.Client assembly.
            CommandCollection toolCol = commands.GetCollection("ТулбарДляДокторов");
            toolCol.AddToToolBar(
                new ProcessCommand("Онкологический регистр", OncologySearchProcess),
                "RENNEDOR.Client", "RENNEDOR.Client.Resources.cancer.ico", CommandDisplayStyle.ImageAndText);
        }

        /// <summary>
        /// Each key added here routes that process to this module's Prepare. OpenForm is claimed
        /// for four oncology detail entity types, and the search process is claimed with no entity.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> processNames = base.GetProcessKeys();
            processNames.Add(new ProcessKey(OncologySearchProcess, null));

            processNames.Add(new ProcessKey(StandardCommands.ProcessName.OpenForm, ONK_ACCOMPANYING_DISEASES.TypeName));
            processNames.Add(new ProcessKey(StandardCommands.ProcessName.OpenForm, ONK_CONS.TypeName));
            processNames.Add(new ProcessKey(StandardCommands.ProcessName.OpenForm, ONK_LEK_PR.TypeName));
            processNames.Add(new ProcessKey(StandardCommands.ProcessName.OpenForm, ONK_PROT.TypeName));
            return processNames;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);
            switch (process.Name)
            {
                case OncologyClientModule.OncologySearchProcess:
                    // The search is handled entirely on the client.
                    process.SendOnServer = false;
                    bool isInsurded;
                    // The search form is reopened each time it returns an INSURED object. Any
                    // other result, including null, ends the loop.
                    do
                    {
                        isInsurded = OpenFormProcess.Run(new SearchOnkoTreatments(), true) is INSURED;
                    }
                    while (isInsurded);

                    break;

                case StandardCommands.ProcessName.OpenForm:
                    process.SendOnServer = false;
                    break;
            }
        }

        public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            // Only completed treatment cases get a properties command. It opens the case form with
            // the caller's context.
            if (bo is ONK_COMPLETE_TREATMEN_CASE)
            {
                collection.AddToAll(ProcessCommand.CreateForObjectDefault("Свойства",
                        OpenFormProcess.Create(bo, false, context)),
                    "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
            }
        }
    }
}
