/*
 * Adds a single-select list command for SYNC_SERVERS to the synchronization menu and takes over
 * open-form requests for SYNC_SERVERS and SERVERS_LINK_LPU. In Prepare, an open-form request for a
 * SYNC_SERVERS object gets a nested process that carries a SyncServersForm. For other entities no
 * form is attached, yet the request is still kept on the client and forced to be modal.
 */
using VCLib.Client;
using PriteTra.Client.ClientModules;
using VCLib.Common;
using VCLib.Entities;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.Common.Serialization;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Client;
using PriteTra.UI;
using PriteTra.UI.Common;
using System.Collections.Generic;
using PriteTra;
using ISZL.Entities;

namespace ISZL.Client;

/// <summary>
/// Клиентский модуль, реализующий синхронизацию
/// </summary>
internal class SynchronizationClientModule : ClientModuleBase
{
    /// <summary>
    /// True when the module processor reports Key as loaded.
    /// </summary>
    internal static bool IsLoaded
    {
        get { return ClientModulesProcessor.IsModuleLoaded(Key); }
    }

    /// <summary>
    /// Ключ схемы
    /// </summary>
    public static ComponentKey Key = new ComponentKey("ISZL", nameof(SynchronizationClientModule));

    /// <summary>
    /// Инициализация ИСЗЛ.
    /// </summary>
    public override void InitializeModule(CommandCollection commands, System.Collections.Hashtable features)
    {
        CommandCollection syncCommands = commands.GetCollectionForMenu("Синхронизация приложений");
        StandardListFormParameters pm;

        // Сервера синхронизации
        pm = new StandardListFormParameters()
        {
            Caption = "Сервера синхронизации",
            Entity = SYNC_SERVERS.ObjectName,
            MultiSelect = false
        };
        syncCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(pm)));
    }

    /// <summary>
    /// Возвращает служебные ключи процессов для регистрации клиентских модулей с учетом выбранных настроек
    /// </summary>
    public override List<ProcessKey> GetProcessKeys()
    {
        List<ProcessKey> keys = base.GetProcessKeys();

        // These entity-specific keys send open-form requests for the two entities to this module's
        // Prepare.
        keys.Add(new ProcessKey(CommonProcessKey.CommandOpenForm, SYNC_SERVERS.ObjectName));
        keys.Add(new ProcessKey(CommonProcessKey.CommandOpenForm, SERVERS_LINK_LPU.ObjectName));

        return keys;
    }

    public override void Prepare(Process process, ProcessOutput processOutput)
    {
        base.Prepare(process, processOutput);
        switch (process.Name)
        {
            case CommonProcessKey.CommandOpenForm:
                // The cast assumes the process object is a BaseObject; the entity is chosen by its
                // description name, not by its CLR type.
                BaseObject data = (BaseObject)process.Object;
                string entity = data.Description.Name;
                IForm form = null;

                switch (entity)
                {
                    // SERVERS_LINK_LPU has no case here, so form stays null for it.
                    case SYNC_SERVERS.ObjectName: form = new SyncServersForm(); break;
                }

                if (form != null)
                {
                    form.Data = data;
                    // The form receives the data object and this module before it is wrapped in a
                    // nested CommandOpenForm process.
                    form.SchemaComponent = this;

                    process.Add(new Process(CommonProcessKey.CommandOpenForm, form));
                }
                // Applied whether or not a form was created.
                process.SendOnServer = false;
                process.SetParameterValue(CommonProcessParameterKey.ForceModal, true);
                break;
        }
    }
}
