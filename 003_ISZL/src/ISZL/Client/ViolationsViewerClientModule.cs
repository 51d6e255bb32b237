/*
 * At initialization, builds one menu command per VIOLATIONS_GROUP_SETTING object, each of which
 * opens that setting's form in the View context. For such objects in the View context, it also
 * adds a Properties command. The menu reflects the settings that exist when InitializeModule runs.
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
using ISZL.Entities;
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Description;

namespace ISZL.Client;

/// <summary>
/// Клиентский модуль, реализующий просмотр нарушений
/// </summary>
internal class ViolationsViewerClientModule : ClientModuleBase, ICommandsProvider
{
    internal static bool IsLoaded
    {
        get { return ClientModulesProcessor.IsModuleLoaded(Key); }
    }

    /// <summary>
    /// Ключ схемы
    /// </summary>
    public static ComponentKey Key = new ComponentKey("ISZL", nameof(ViolationsViewerClientModule));

    /// <summary>
    /// Инициализация ИСЗЛ.
    /// </summary>
    public override void InitializeModule(CommandCollection commands, System.Collections.Hashtable features)
    {
        #region Отчеты
        Query q = new Query(VIOLATIONS_GROUP_SETTING.ObjectName);
        // Only the name attribute is requested; it supplies both the captions and the sort key.
        q.ReturnAttributes = new PathsCollection(VIOLATIONS_GROUP_SETTING.siaName);

        QueryResult qr = q.Run();
        // With no settings, this module leaves the "Нарушения" collection untouched.
        if (qr.Count > 0)
        {
            CommandCollection catCommands = commands.GetCollection("Нарушения");

            // Sorting by name puts the menu items in caption order.
            qr.Sort(new LexemList(new ILexem[] { VIOLATIONS_GROUP_SETTING.siaName }));
            foreach (BaseObject report in qr)
            {
                VIOLATIONS_GROUP_SETTING bo = (VIOLATIONS_GROUP_SETTING)report;

                catCommands.Add(ProcessCommand.CreateForEntity(bo.Name.Value, OpenFormProcess.Create(bo, false, ObjectDescriptionContext.View)));
            }
        }
        #endregion
    }

    public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
    {
        if ((bo as VIOLATIONS_GROUP_SETTING) is null)
            return;

        // Outside the View context this module adds nothing; ViolationSettingsClientModule covers
        // the other contexts.
        if (context == ObjectDescriptionContext.View)
            collection.AddToAll(ProcessCommand.CreateForObjectDefault("Свойства", OpenFormProcess.Create(bo, false, context), ProcessCommandPurpose.Properties), "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
    }
}
