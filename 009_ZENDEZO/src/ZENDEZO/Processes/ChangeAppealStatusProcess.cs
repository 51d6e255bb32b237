/*
 * Runs the process named ChangeAppealStatusProcess on an APPEAL_TO_CALL_CENTER, passing the
 * current user as UserParameter; the result of the run is discarded.
 */
namespace ZENDEZO.Processes
{
    public class ChangeAppealStatusProcess
    {
        public const string Name = "ChangeAppealStatusProcess";
        public const string UserParameter = "UserParameter";
        public static void Run(ZENDEZO.Entities.APPEAL_TO_CALL_CENTER cc)
        {
            VCLib.Common.Process process = new VCLib.Common.Process(Name, cc);
            process.SetParameterValue(UserParameter, ZENDEZO.Entities.LocalConfiguration.CurrentUser);
            process.Run();
        }
    }
}
