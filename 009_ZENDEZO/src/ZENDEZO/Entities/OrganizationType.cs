namespace ZENDEZO.Entities
{
    /// <summary>
    /// Kind of organisation a call-centre user belongs to; OTHER is the zero value.
    /// </summary>
    public enum OrganizationType
    {
        /// <summary>
        /// Иные организации
        /// </summary>
        OTHER = 0,

        /// <summary>
        /// ТФОМС
        /// </summary>
        FOND = 1,

        /// <summary>
        /// Организация оказывающая медицинскую помощь
        /// </summary>
        MO = 2,

        /// <summary>
        /// Организация осуществляющая ОМС
        /// </summary>
        SMO = 3
    }
}
