/*
 * Holds constant names for a prolong process and its appeal-id and writing-flag parameters.
 */
namespace ProlongAppeal
{
    public static class ProlongAppealNames
    {
        public const string ProlongAppealProcess = "ProlongAppealProcess";
        public const string GuidAppealParam = "GuidAppealParam";
        public const string IsWritingParam = "IsWritingParam";
    }
}
