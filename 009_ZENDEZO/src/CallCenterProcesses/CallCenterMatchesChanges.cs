/*
 * Holds one constant, the name of a call-center matches-changes process.
 */
namespace CallCenterProcesses
{
    public class CallCenterMatchesChanges
    {
        public const string CallCenterMatchesChangesProcess = "AppealToCallCenterMatchesChangesProcess";
    }
}
