/*
 * Adds a multi-select list of VIOLATIONS_GROUP_SETTING objects to the "Нарушения" collection, plus
 * an export command on those objects in every context except View. The export runs in two phases.
 * Prepare builds and runs an export process through AdministratorClientModule.PrepareExportProcess
 * with a default file name, and PostExecute writes the returned bytes to the path stored in the
 * ExportSettingsPath parameter. Only process names that are not matched fall through to the base
 * Prepare and PostExecute.
 */
using VCLib;
using VCLib.Client;
using VCLib.Common;
using VCLib.Entities;
using PriteTra;
using PriteTra.Common;
using PriteTra.Client.ClientModules;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.Description;
using PriteTra.Expression;
using ISZL.Entities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace ISZL.Client;

/// <summary>
/// Клиентский модуль, реализующий настройки нарушений
/// </summary>
internal class ViolationSettingsClientModule : ClientModuleBase, ICommandsProvider
{
    /// <summary>
    /// Reports whether Key is loaded in the client module processor.
    /// </summary>
    internal static bool IsLoaded
    {
        get { return ClientModulesProcessor.IsModuleLoaded(Key); }
    }

    /// <summary>
    /// Ключ схемы
    /// </summary>
    public static ComponentKey Key = new ComponentKey("ISZL", nameof(ViolationSettingsClientModule));

    /// <summary>
    /// Инициализация ИСЗЛ.
    /// </summary>
    public override void InitializeModule(CommandCollection commands, System.Collections.Hashtable features)
    {
        #region Справочники

        CommandCollection dictCommands = commands.GetCollection("Нарушения");
        StandardListFormParameters pm;

        pm = new StandardListFormParameters()
        {
            Caption = "Настройка",
            Entity = VIOLATIONS_GROUP_SETTING.ObjectName,
            MultiSelect = true
        };
        dictCommands.Add(ProcessCommand.CreateOpenListCommand(pm));
        #endregion
    }

    /// <summary>
    /// Ключ процесса
    /// </summary>
    public override List<ProcessKey> GetProcessKeys()
    {
        List<ProcessKey> keys = base.GetProcessKeys();

        // Registered without an entity. The same literal appears in Prepare, PostExecute and
        // DefineCommands, and all of them must match.
        keys.Add(new ProcessKey("ExportViolationGroupSettingsProcess", null));

        return keys;
    }

    public override void Prepare(Process process, ProcessOutput processOutput)
    {
        // The base Prepare runs only in the default branch, so the export process gets no base
        // preparation.
        switch (process.Name)
        {
            case "ExportViolationGroupSettingsProcess":
                // A null result means no export process is run.
                Process exportNewProcess = AdministratorClientModule.PrepareExportProcess<VIOLATIONS_GROUP_SETTING, Guid>(process, null, "ExportViolationGroupSettings.xml");

                if (exportNewProcess != null)
                    exportNewProcess.Run();

                break;
            default:
                base.Prepare(process, processOutput);
                break;
        }
    }

    public override void PostExecute(Process process, ProcessOutput processOutput)
    {
        string fileName;
        byte[] bytes = null;

        switch (process.Name)
        {
            case "ExportViolationGroupSettingsProcess":
                // The path is read back from the process parameters; a null or empty path skips
                // writing.
                fileName = (string)process.GetParameterValue("ExportSettingsPath");

                if (!String.IsNullOrEmpty(fileName))
                {
                    // The output is looked up by the process itself; a result that is not a byte
                    // array is ignored, and File.WriteAllBytes overwrites an existing file.
                    bytes = processOutput[process] as byte[];

                    if (bytes != null)
                        File.WriteAllBytes(fileName, bytes);
                }
                break;
            default:
                base.PostExecute(process, processOutput);
                break;
        }
    }

    public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
    {
        if ((bo as VIOLATIONS_GROUP_SETTING) is null)
            return;

        // The View context is left to ViolationsViewerClientModule, which adds only a Properties
        // command there.
        if (context != ObjectDescriptionContext.View)
        {
            VCLib.Entities.VCLibDataObject.CreateStandardCommands(collection, bo, context, requestType);

            collection.AddToMenu(
                ProcessCommand.CreateForObject("Выгрузить", "ExportViolationGroupSettingsProcess"),
                "VCLib.Client",
                "VCLib.Client.DbControls.Icons.Export.ico");
        }
    }
}
