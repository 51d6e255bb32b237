namespace ISZL.Client
{
	public static partial class Utils
	{
		/// <summary>
		/// Папка пользователя для временных документов (создаётся, если её нет) - та же, что у клиента платформы
		/// </summary>
		public static string UserTempDirectory => VCLib.Client.Utils.UserTempDirectory;
	}
}
