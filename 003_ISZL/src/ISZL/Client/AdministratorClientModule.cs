namespace ISZL.Client
{
	using System.Linq;
	using System.Windows.Forms;
	using PriteTra.Client.ClientModules;
	using PriteTra.Common;
	using VCLib.Client;
	using VCLib.Common;

	/// <summary>
	/// Модуль администратора ИСЗЛ. Другие модули спрашивают, загружен ли он у пользователя, чтобы открыть
	/// администратору то, что закрыто остальным (например, правку справочников).
	/// </summary>
	internal partial class AdministratorClientModule : ClientModuleBase
	{
		public static ComponentKey Key = new ComponentKey("ISZL", "AdministratorClientModule");

		/// <summary>
		/// Модуль загружен у текущего пользователя
		/// </summary>
		public static bool IsLoaded()
		{
			return ClientModulesProcessor.IsModuleLoaded(Key);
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
			process.Object = process.ExtractProcessObjects<T>().Select(o => (TKey)o.PrimaryKey).ToList();
			return null;
		}
	}
}
