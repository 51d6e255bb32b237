namespace ISZL.Entities
{
    /// <summary>
    /// The processing status of a hospitalisation referral by its SMO (HOSPITALIZATION_REFERRAL.ProcessingStatus).
    /// The choice has the values 0 and 1; the SMO's preview form offers them in this order after "none"
    /// (selected by the SMO, then processed by it), so selected is 0 and processed 1.
    /// </summary>
    public enum SICH_PROC_STATUS
    {
        OTOBRAN_SMO = HOSPITALIZATION_REFERRAL._ProcessingStatus._0,
        OBRABOTAN_SMO = HOSPITALIZATION_REFERRAL._ProcessingStatus._1,
    }
}
