/*
 * Wraps a named process run on an appeal object: Run binds cc, sets IsFromAdminParam from
 * isFromAdmin, executes the process and casts the result stored under the process key to
 * APPEAL_TO_CALL_CENTER.
 */
using PriteTra.Common;
using VCLib.Common;
using ZENDEZO.Entities;

namespace ZENDEZO.Processes
{
    public class AppealToCallCenterHowChangesProcess
    {
        public const string Name = "AppealToCallCenterHowChangesProcess";
        public const string IsFromAdminParam = "IsFromAdminParam";
        public const string HowParam = "HowParam";
        public static ZENDEZO.Entities.APPEAL_TO_CALL_CENTER Run(BaseObject cc, bool isFromAdmin)
        {
            VCLib.Common.Process process = new VCLib.Common.Process(Name, cc);
            process.SetParameterValue(IsFromAdminParam, isFromAdmin);
            return (ZENDEZO.Entities.APPEAL_TO_CALL_CENTER)process.Run()[process];
        }
    }
}
