/*
 * Adds an administration menu entry that opens a multi-select list of FOLDER_QUEUE records, and
 * supplies the edit form for those records. InitializeModule registers the list command.
 * GetProcessKeys claims the standard open-form process for FOLDER_QUEUE, so Prepare receives those
 * requests. Prepare builds a FolderQueueForm, attaches the record and this module to it, and
 * queues a nested open-form process. Every open-form request that reaches Prepare stays on the
 * client.
 */
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.UI.Common;
using ISZL.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using ZENDEZO.Client;
using ZENDEZO.Entities;
using VCLib.Client;
using VCLib.Common;


namespace ISZL.Client
{
    internal class AutoLoadFilesClientModule : ClientModuleBase, PriteTra.ICommandsProvider
    {
        public const string Context = "operator";
        /// <summary>
        /// IsLoaded passes this key to the module processor to ask whether this module is loaded.
        /// </summary>
        public static ComponentKey Key = new ComponentKey("ISZL", "AutoLoadFilesClientModule");

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
            CommandCollection collection = commands.GetCollection("Модуль Администратора/Администрирование");

            StandardListFormParameters parameters = new StandardListFormParameters();
            parameters.Caption = "Настройки массовой загрузки файлов";
            parameters.Entity = FOLDER_QUEUE.Description.Name;
            parameters.MultiSelect = true;
            RootCommand rootCommand = RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters));
            collection.Add(rootCommand);
        }

        public static bool IsLoaded()
        {
            return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(Key);
        }
        /// <summary>
        /// Walks down nested command collections one name at a time. It takes the first name,
        /// removes it from the caller's list, and recurses into that child, so the list is used up
        /// as it goes. Returning inside the loop right after Remove means the enumerator is never
        /// advanced over the changed list. An empty path returns the collection passed in. For
        /// example, the path [A, B] gives commands → A → B and leaves the list empty.
        /// </summary>
        static CommandCollection FindCollectionsTree(CommandCollection commands, List<string> path)
        {
            foreach (string collectionName in path)
            {
                CommandCollection collection = commands.GetCollection(collectionName);
                path.Remove(collectionName);
                return FindCollectionsTree(collection, path);
            }

            return commands;
        }

        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            result.Add(new ProcessKey(PROC_STANDARD_OPEN_FORM, FOLDER_QUEUE.Description.Name));
            return result;
        }
        
        

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);

            BaseObject bo = (BaseObject)process.Object;

            switch (process.Name)
            {
                case PROC_STANDARD_OPEN_FORM:
                    {
                        string context = process.GetParameter(KEY_FORM_CONTEXT) as string;
                        PriteTra.UI.Common.IForm form = null;
                        switch (bo.Description.Name)
                        {
                            case FOLDER_QUEUE.Description.Name:
                                form = new FolderQueueForm();
                                break;
                        }

                        if (form != null)
                        {
                            ((IFormOwner)form).Data = bo;
                            ((IComponentContainer)form).SchemaComponent = (VCLib.ISchemaComponent)this;
                            process.Add(new Process(PROC_STANDARD_OPEN_FORM, form));
                        }
                        // This is set even when no form matched the entity, so an open-form
                        // request handled here never goes on to the server.
                        process.SendOnServer = false;
                        break;
                    }
            }
        }
        public void DefineCommands(CommandCollection collection, BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
        {
        }
    }
}
