/*
 * Adds a root command that opens a single-select list of SCHET objects, and builds the forms for
 * SCHET and three related entity types when they are opened. GetProcessKeys claims OpenForm for
 * those four types. Prepare maps each type name to its form class and queues a nested OpenForm
 * process that carries the form. DefineCommands builds the standard object commands for those
 * types only when the supervisor module is loaded, and otherwise strips the new and delete
 * commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Client;
using PriteTra.Client.ClientModules;
using PriteTra.Client.Configuration;
using PriteTra.UI.Common;
using VCLib.Client;
using VCLib.Common;
using VCLib.Entities;
using ISZL.Client;
using ISZL.Entities;
using RENNEDOR.Entities;

namespace RENNEDOR.Client
{
    internal class SchetReestrsClientModule :
        ClientModuleBase, ICommandsProvider
    {
        public static ComponentKey Key = new ComponentKey("RENNEDOR", "SchetReestrsClientModule");
        internal static bool IsLoaded => ClientModulesProcessor.IsModuleLoaded(Key);

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            CommandPlacements.Add(new CommandPlacement("Счета-реестры", "SetTreeLinks", string.Empty));

            StandardListFormParameters slpp = new StandardListFormParameters
            {
                Caption = "Счета-реестры",
                Entity = SCHET.TypeName,
                Context = "schetReestrs",
                MultiSelect = false
            };
            // The list command is registered as a root command, so it is added at the top level of
            // the collection rather than in a named subcollection.
            commands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(slpp)));
        }

        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> processNames = base.GetProcessKeys();
            processNames.Add(new ProcessKey(StandardCommands.ProcessName.OpenForm, SCHET.TypeName));
            processNames.Add(new ProcessKey(StandardCommands.ProcessName.OpenForm, SCHET_SLUCH_ACCOMPLISHED.TypeName));
            processNames.Add(new ProcessKey(StandardCommands.ProcessName.OpenForm, SCHET_SLUCH.TypeName));
            processNames.Add(new ProcessKey(StandardCommands.ProcessName.OpenForm, SCHET_USL.TypeName));
            return processNames;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);

            // The context is read before the switch so it can be handed to the form. It is null
            // when the parameter is absent or is not a string.
            string context = process.GetParameter("Context") as string;
            BaseObject bo = null;
            // bo stays null when the process object is not a BaseObject.
            if (process.Object is BaseObject)
            {
                bo = (BaseObject)process.Object;
            }

            switch (process.Name)
            {
                case StandardCommands.ProcessName.OpenForm:
                    process.SendOnServer = false;
                    IForm form = null;
                    // The form is chosen by the entity's type name, and the four cases match the
                    // types registered in GetProcessKeys. Any other name leaves form null, so no
                    // form is queued.
                    switch (bo.Description.Name)
                    {
                        case SCHET.TypeName:
                            form = new SchetForm();
                            break;

                        case SCHET_SLUCH_ACCOMPLISHED.TypeName:
                            form = new SchetSluchAccomplishedForm();
                            break;

                        case SCHET_SLUCH.TypeName:
                            form = new SchetSluchForm();
                            break;

                        case SCHET_USL.TypeName:
                            form = new SchetUslForm();
                            break;
                    }
                    if (form != null)
                    {
                        form.Data = bo;
                        form.SchemaComponent = this;
                        form.Context = context;
                        // The finished form reaches the UI as a child OpenForm process added to
                        // the current one. The outer process itself was already kept on the client
                        // above.
                        process.Add(new Process(StandardCommands.ProcessName.OpenForm, form));
                    }
                    break;
            }
        }

        public void DefineCommands(CommandCollection collection, BaseObject bo, string context,
            CommandsRequestType requestType)
        {
            // Only the four invoice entity types are affected. Commands for other objects are left
            // as the collection already has them.
            if (bo is SCHET || bo is SCHET_SLUCH || bo is SCHET_SLUCH_ACCOMPLISHED || bo is SCHET_USL)
            {
                // When the supervisor module is loaded, the full standard command set is created.
                // Otherwise the new and delete commands are removed by name, so these objects
                // cannot be created or deleted from this collection.
                if (SupervisorClientModule.IsLoaded)
                {
                    VCLibDataObject.CreateStandardCommands(collection, bo, context, requestType);
                }
                else
                {
                    collection.RemoveByName(BaseObject.NewObjectCommandName);
                    collection.RemoveByName(BaseObject.DeleteObjectCommandName);
                }
            }
        }
    }
}
