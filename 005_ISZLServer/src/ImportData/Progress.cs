namespace ISZL.Server.ImportData
{
    /// <summary>
    /// Этапы загрузки пакета и процент выполнения, который загрузчик сообщает процессу
    /// </summary>
    public enum Progress
    {
        /// <summary>Загрузка начата</summary>
        StartedLoading = 0,
        /// <summary>Проведение ФЛК контроля</summary>
        Validating = 10,
        /// <summary>Загрузка данных в БД</summary>
        Loading = 30
    }
}
