namespace ISZL.Server.ImportData.ResultHandlers
{
    /// <summary>
    /// Схема сохранения файлов, которую возвращает хранимая процедура (колонка Scheme)
    /// </summary>
    public enum SaveScheme
    {
        /// <summary>Файлы сохраняются другими обработчиками результата</summary>
        Custom,
        /// <summary>Следом идут SaveJobsCount строк, каждая - отдельный XML-файл</summary>
        MultipleXML
    }
}
