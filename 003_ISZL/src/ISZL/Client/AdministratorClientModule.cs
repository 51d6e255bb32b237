namespace ISZL.Client
{
	using PriteTra.Client.ClientModules;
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
	}
}
