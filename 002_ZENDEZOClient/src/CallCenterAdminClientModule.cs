using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.UI;
using PriteTra.UI.Common;
using System.Collections;
using System.Collections.Generic;
using VCLib.Client;
using VCLib.Common;
using DataForm = PriteTra.UI.Common.IForm;
using CommandsRequestType = PriteTra.CommandsRequestType;

namespace ZENDEZO.Client
{
    public class CallCenterAdminClientModule : ClientModuleBase
    {
        /// <summary>
        /// IsLoaded checks this key with ClientModulesProcessor.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ZENDEZO",
            nameof(CallCenterAdminClientModule));
        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            CommandCollection collection = commands.GetCollection("Справочники");
            StandardListFormParameters parameter = new StandardListFormParameters();
            parameter.Caption = "Справочник тем обращений граждан";
            parameter.Entity = "ZENDEZO.APPEAL_THEME";
            collection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameter)));
            // A new parameters object is created here so the second command does not share the
            // first command's caption and entity.
            parameter = new StandardListFormParameters();
            parameter.Caption = "Реестр ст. представителей и операторов ФОНДа";
            parameter.Entity = "ZENDEZO.DICT_INSURANCE_AGENT";
            collection.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameter)));
        }

        public static bool IsLoaded()
        {
            return ClientModulesProcessor.IsModuleLoaded(Key);
        }

        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> list = base.GetProcessKeys();
            // Only the appeal-theme entity is added to the base keys here, so Prepare below
            // expects COMMAND_OPEN_FORM for that entity.
            list.Add(new ProcessKey("COMMAND_OPEN_FORM", "ZENDEZO.APPEAL_THEME"));
            return list;
        }


        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);
            string str = process.GetParameter("Context") as string;
            PriteTra.Common.BaseObject bo = null;

            if (process.Object is PriteTra.Common.BaseObject)
                bo = (PriteTra.Common.BaseObject)process.Object;
            switch (process.Name)
            {
                case "COMMAND_OPEN_FORM":
                    DataForm form = null;
                    switch (bo.Description.Name)
                    {
                        case "ZENDEZO.APPEAL_THEME":
                            form = new AutoDataForm();
                            break;
                    }
                    // For any entity name other than ZENDEZO.APPEAL_THEME, form stays null and no
                    // child process is added.
                    if (form != null)
                    {
                        form.Data = bo;
                        form.SchemaComponent = this;
                        process.Add(new Process("COMMAND_OPEN_FORM", form));
                    }
                    // This is cleared whether or not a form was created, so COMMAND_OPEN_FORM is
                    // never sent to the server from here.
                    process.SendOnServer = false;
                    break;
            }
        }

        public void DefineCommands(CommandCollection collection,
            PriteTra.Common.BaseObject bo, string context, CommandsRequestType requestType)
        {

        }
    }
}
