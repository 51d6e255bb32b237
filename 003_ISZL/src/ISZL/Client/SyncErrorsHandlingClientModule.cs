/*
 * Registers list commands for synchronization message logs and their errors, and adds per-object
 * and toolbar commands for INTEGRATION_MESSAGE_LOG objects. Two process keys, for reprocessing and
 * for deleting the filtered selection, are registered in GetProcessKeys and then intercepted in
 * Prepare. Each one copies the list's active filter into a newly created process, starts it
 * asynchronously with progress indication, and keeps the original process from going to the
 * server. The notification method is passed as the callback to those asynchronous runs. The
 * toolbar commands for the two batch processes are added only when the MassErrorsHandling feature
 * was present at initialization.
 */
using System;
using VCLib.Client;
using VCLib.Client.UserInterface;
using PriteTra.Client.ClientModules;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Common.UI;
using PriteTra.Common;
using PriteTra;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using System.Collections.Generic;
using ISZL.Client.CustomControls.FilterControls;
using PriteTra.Common.Serialization;
using PriteTra.Description;
using PriteTra.Processes;  
using PriteTra.Client;

namespace ISZL.Client;

/// <summary>
/// Клиентский модуль, реализующий обработку ошибок синхронизации
/// </summary>
internal class SyncErrorsHandlingClientModule : ClientModuleBase, ICommandsProvider
{
    /// <summary>
    /// Ключ процесса пакетной обработки пакетов
    /// </summary>
    private const string TryHandleFilteredMessagesProcess = "TryHandleFilteredMessagesProcess";

    /// <summary>
    /// Ключ процесса пакетного удаления пакетов
    /// </summary>
    private const string DeleteFilteredMessagesProcess = "DeleteFilteredMessagesProcess";

    /// <summary>
    /// Set once in InitializeModule from the features table; it controls whether DefineCommands
    /// adds the two batch toolbar commands.
    /// </summary>
    internal bool MassErrorsHandling;

    /// <summary>
    /// True when the client module processor reports this module's Key as loaded.
    /// </summary>
    internal static bool IsLoaded
    {
        get { return ClientModulesProcessor.IsModuleLoaded(Key); }
    }

    /// <summary>
    /// Ключ схемы
    /// </summary>
    public static ComponentKey Key = new ComponentKey("ISZL", nameof(SyncErrorsHandlingClientModule));

    /// <summary>
    /// Инициализация ИСЗЛ.
    /// </summary>
    public override void InitializeModule(CommandCollection commands, System.Collections.Hashtable features)
    {
        // Only the presence of the key matters; its value in the table is never read.
        MassErrorsHandling = features.ContainsKey(nameof(MassErrorsHandling));

        // Uses the same menu caption as SynchronizationClientModule, so both modules add commands
        // under that caption.
        CommandCollection syncCommands = commands.GetCollectionForMenu("Синхронизация приложений");

        // Пакеты синхронизации
        StandardListFormParameters parameters;       
        // The message log list allows multi-select and carries MessageLogFiltersControl as a fast
        // filter; the error list below has no fast filter.
        parameters = new StandardListFormParameters()
        {
            Caption = "Пакеты синхронизации",
            Entity = Entities.INTEGRATION_MESSAGE_LOG.ObjectName,
            MultiSelect = true,
            FilterControls = new List<IFastFilterControl>()
            {
                new MessageLogFiltersControl()
            }
        };
        syncCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));

        // Список ошибок
        parameters = new StandardListFormParameters()
        {
            Caption = "Список ошибок по пакетам",
            Entity = Entities.INTEGRATION_ERROR.ObjectName,
            MultiSelect = true
        };
        syncCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(parameters)));
    }

    /// <summary>
    /// Ключ процесса
    /// </summary>
    public override List<ProcessKey> GetProcessKeys()
    {
        List<ProcessKey> keys = base.GetProcessKeys();
        // The second argument is null, so these keys carry no entity name, unlike the
        // CommandOpenForm keys in SynchronizationClientModule.
        keys.Add(new ProcessKey(TryHandleFilteredMessagesProcess, null));
        keys.Add(new ProcessKey(DeleteFilteredMessagesProcess, null));

        return keys;
    }


    public override void Prepare(Process process, ProcessOutput processOutput)
    {
        base.Prepare(process, processOutput);

        // Processes not matched below get only the base preparation done above.
        switch (process.Name)
        {
            case TryHandleFilteredMessagesProcess:
                Process tryHandleFilteredProcess = Processes.TryHandleSyncMessageProcess.Create();

                // Forwarding UIListActiveFilter gives the new process the same filter that the
                // list currently applies.
                tryHandleFilteredProcess.SetParameterValue("UIListActiveFilter", process.GetParameter("UIListActiveFilter"));
                tryHandleFilteredProcess.SetIndicationMode(true, true, true, "Повторная обработка пакетов");
                
                // Runs without blocking the form; notification is passed as the callback and
                // ExceptionHandler.Catch as the error handler.
                tryHandleFilteredProcess.RunAsync(MainForm.Form, notification, ExceptionHandler.Catch, null);

                // The work is handed to the asynchronous process, so the original process is kept
                // on the client.
                process.SendOnServer = false;
                break;

            case DeleteFilteredMessagesProcess:
                Process syncErrorsDeletingProcess = Processes.SyncErrorsDeletingProcess.Create();

                syncErrorsDeletingProcess.SetParameterValue("UIListActiveFilter", process.GetParameter("UIListActiveFilter"));
                syncErrorsDeletingProcess.SetIndicationMode(true, true, true, "Удаление пакетов");

                syncErrorsDeletingProcess.RunAsync(MainForm.Form, notification, ExceptionHandler.Catch, null);

                process.SendOnServer = false;
                break;

            // Open-form requests that reach this module stay on the client and are forced to be
            // modal.
            case CommonProcessKey.CommandOpenForm:
                process.SendOnServer = false;
                process.SetParameterValue(CommonProcessParameterKey.ForceModal, true);
                break;
        }
    }    

    public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
    {  
        // Returns early for any object that is not an INTEGRATION_MESSAGE_LOG, including null.
        if ((bo as Entities.INTEGRATION_MESSAGE_LOG) is null)
            return;

        VCLib.Entities.VCLibDataObject.CreateStandardCommands(collection, bo, context, requestType);
        // The standard command set is kept except for the new-object command.
        collection.RemoveByName(BaseObject.NewObjectCommandName);

        // Because of the early return, bo is an INTEGRATION_MESSAGE_LOG here, so the single-packet
        // reprocessing command is added for every request type.
        if (requestType == CommandsRequestType.PerClasses || bo is Entities.INTEGRATION_MESSAGE_LOG)
        {
            collection.AddToAll(
                ProcessCommand.CreateForObject("Повторить обработку пакета", Processes.TryHandleSyncMessageProcess.Create()),
                "ISZL.Client", 
                "ISZL.Client.Resources.PositiveAckMessage.ico");
        }

        // The check compares the entity name, not the CLR type; both batch commands work on the
        // whole entity through the list's current filter.
        if (MassErrorsHandling && bo.DataName == Entities.INTEGRATION_MESSAGE_LOG.ObjectName)
        {
            // Prepare matches this process key string to start the real process.
            ProcessCommand p = ProcessCommand.CreateForEntity("Повторная обработка текущей выборки", TryHandleFilteredMessagesProcess);
            p.Purpose = ProcessCommandPurpose.Special;
            collection.AddToToolBar(p, "ISZL.Client", "ISZL.Client.Resources.PublicQueue.ico");

            p = ProcessCommand.CreateForEntity("Удалить объекты текущей выборки", DeleteFilteredMessagesProcess);
            p.Purpose = ProcessCommandPurpose.Special;
            collection.AddToToolBar(p, "ISZL.Client", "ISZL.Client.Resources.NegativeAckMessage.ico");
        }
    }

    #region Process handlers

    /// <summary>
    /// Ignores both arguments; it builds a kernel process that announces an insert of one log
    /// object with a Guid.Empty key and runs NotifyObjectsChangedProcess with it.
    /// </summary>
    void notification(Process process, ProcessOutput processOutput)
    {
        KernelProcess serverProcess = new KernelProcess();

        KernelObjects kernelObjects = new KernelObjects();
        // The kernel object is keyed by the log entity's primary-key description, taken from the
        // current description set.
        IValueAttributeDescription vd = ObjectDescriptionHelper.CurrentSet.GetObjectDescription(Entities.INTEGRATION_MESSAGE_LOG.ObjectName).PrimaryKey;
        KernelObject ko = new KernelObject(vd);

        ko.Add(Guid.Empty);
        kernelObjects.Add(Entities.INTEGRATION_MESSAGE_LOG.ObjectName, ko);
        serverProcess.Add(VCLib.Common.KernelProcess.KernelInsert, kernelObjects);

        NotifyObjectsChangedProcess.Create(serverProcess).Run();
    }
    #endregion    
}
