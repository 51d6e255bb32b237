namespace ISZL.Entities
{
	/// <summary>
	/// Параметры процессов сохранения и удаления госпитализации
	/// </summary>
	public static class HOSPITALIZATION_PROCESSOR
	{
		/// <summary>
		/// Параметр процесса: у пользователя включена настройка модуля "AutoAddMotion" (движение пациента
		/// добавляется автоматически); клиентский модуль приёмного отделения передаёт её значение
		/// </summary>
		public const string AUTO_MOTION_PARAMETER_KEY = "AutoAddMotion";
	}
}
