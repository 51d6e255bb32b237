/*
 * Holds constant names for a call-center process and its admin-flag and how parameters.
 */
namespace CallCenterHowConstants
{
    public class HowChangesNames
    {
        public const string CallCenterHowChangesProcess = "AppealToCallCenterHowChangesProcess";
        public const string IsFromAdminParam = "IsFromAdminParam";
        public const string HowParam = "HowParam";
    }
}
