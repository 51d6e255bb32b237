namespace ISZL.Entities
{
    /// <summary>
    /// Where a referral (or its cancellation) was created: the codes of the CreatePlace choice
    /// (CANCEL_HOSPITALIZATION_REFERRAL._CreatePlace: 0 other, 1 the insurance organisation, 2 the MO).
    /// </summary>
    public enum CreatePlaceType
    {
        Other = CANCEL_HOSPITALIZATION_REFERRAL._CreatePlace._0,
        SMO = CANCEL_HOSPITALIZATION_REFERRAL._CreatePlace._1,
        LPU = CANCEL_HOSPITALIZATION_REFERRAL._CreatePlace._2,
    }
}
