using System.Collections;
using System.Windows.Forms;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using VCLib.Client;
using VCLib.Common;

namespace ISZL.Client
{
    /// <summary>
    /// The administrator's client module: the other modules ask whether it is loaded (the administrator may edit
    /// the dictionaries and settings) and let it prepare the export of settings to a file.
    /// </summary>
    internal class AdministratorClientModule : ClientModuleBase
    {
        public static ComponentKey Key = new ComponentKey("ISZL", "AdministratorClientModule");

        internal static bool IsLoaded() => ClientModulesProcessor.IsModuleLoaded(Key);

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
        }

        /// <summary>
        /// Prepares the export of the process's objects (of type T, keyed by TKey) to a file: asks the user where
        /// to save it (the default name given) and puts the path in the process's ExportSettingsPath, where the
        /// module that runs the export writes the exported bytes; when the user cancels, the process stops. No
        /// further process is needed here: null.
        /// </summary>
        internal static Process PrepareExportProcess<T, TKey>(Process process, object owner, string defaultFileName)
            where T : BaseObject
        {
            using (var dialog = new SaveFileDialog { FileName = defaultFileName, Filter = "XML (*.xml)|*.xml|*.*|*.*" })
            {
                if (dialog.ShowDialog(owner as IWin32Window) != DialogResult.OK)
                {
                    process.StopProcessing = true;
                    return null;
                }
                process.SetParameterValue("ExportSettingsPath", dialog.FileName);
            }
            return null;
        }
    }
}
