namespace ISZL.Entities
{
	/// <summary>
	/// Имена стилей раскраски строк стандартных списков
	/// </summary>
	public static class GSTStyleType
	{
		/// <summary>
		/// Раскраска строк по цвету, который задаёт сам объект (так же называют стиль списки профмероприятий)
		/// </summary>
		public const string COLOR_TYPE = "COLOR_TYPE";
	}
}
