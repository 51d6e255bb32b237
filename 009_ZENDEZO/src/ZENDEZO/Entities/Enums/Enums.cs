namespace ZENDEZO.Entities.Enums
{
    /// <summary>
    /// Statuses of an appeal (APPEAL_TO_CALL_CENTER.Status) that the handlers name. The numbers are the ones
    /// the forms and the entity compare by number: 2-5 redirected (taken into work), 6-10 the closing results
    /// SetCloseStatus gives, 11 returned for revision, 12 closed, 14 reopened, 15 the close request.
    /// </summary>
    public enum APPEAL_STATUS
    {
        /// <summary>
        /// Результат: дан ответ
        /// </summary>
        WRITE_ANSWERD = 6,

        /// <summary>
        /// Результат: отклонено
        /// </summary>
        WRITE_BLOCKED = 7,

        /// <summary>
        /// Результат: отказано
        /// </summary>
        WRITE_DENIED = 8,

        /// <summary>
        /// Результат: некорректное обращение
        /// </summary>
        WRITE_INCORECT = 9,

        /// <summary>
        /// Результат: ожидание
        /// </summary>
        WRITE_WAITED = 10,

        /// <summary>
        /// Возвращено на доработку: сразу переходит в работу ответственного
        /// </summary>
        WRITE_DIRECT = 11,

        /// <summary>
        /// Закрыто
        /// </summary>
        CLOSED = 12,

        /// <summary>
        /// В работе
        /// </summary>
        PROCESSED = 13,

        /// <summary>
        /// Открыто повторно
        /// </summary>
        OPEN = 14
    }

    /// <summary>
    /// Who answers an appeal (APPEAL_TO_CALL_CENTER.Otv_t): 1 the fund, 2 the SMO, as the ISZL appeal sets it.
    /// </summary>
    public enum AnswerTypes
    {
        FOMS = 1,
        SMO = 2
    }

    /// <summary>
    /// Sources of an appeal by APPEAL_WAY.VendorID; 2-4 come from an organisation (WayOrganization is required).
    /// </summary>
    public enum AppealWaysTypes
    {
        /// <summary>
        /// ФОМС
        /// </summary>
        FOMS_INNER = 2,

        /// <summary>
        /// Иная организация
        /// </summary>
        OTHER_FOMS = 4
    }
}
