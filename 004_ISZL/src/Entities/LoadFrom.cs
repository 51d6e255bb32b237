namespace ISZL.Entities
{
	/// <summary>
	/// Откуда поступил загружаемый объект (значения выбора PROCESS_IMPORT_OBJECT.LoadFrom)
	/// </summary>
	public enum LoadFrom
	{
		/// <summary>
		/// Файл из папки очереди: парсинг файла
		/// </summary>
		Directory = PROCESS_IMPORT_OBJECT._LoadFrom._0
	}
}
