// Stand-in for the platform (not in the repository): the base schema's call-centre statuses of an appeal
// (ZENDEZO.APPEAL_STATUSES.Status), as the ISZL client compares them. The numbers are ZENDEZO's status choices
// where the names match: SentForConsideration is ZENDEZO's Foronsideration (9), AdditionalInfoIsRequired its
// ToBeReworked (11), Closed its Close (12), ProvadingEffortsToSolveProblems its WorkInSmo / Operating (13),
// StatusIsDefined the status a new row gets (1). The callers leave the rest open: they take 14 onwards.
namespace VCLib.Entities
{
    public enum CallCenterStatusEnum
    {
        StatusIsDefined = 1,
        SentForConsideration = 9,
        AdditionalInfoIsRequired = 11,
        Closed = 12,
        ProvadingEffortsToSolveProblems = 13,
        Executed = 14,
        ExecutedPartially = 15,
        NotExecuted = 16,
        Ignored = 17,
    }
}
