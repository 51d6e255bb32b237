/*
 * Runs the named process on cc and returns its result cast to APPEAL_TO_CALL_CENTER; declaring the
 * return type as BaseObject does not relax that cast.
 */
using PriteTra.Common;
using VCLib.Common;
using ZENDEZO.Entities;

namespace ZENDEZO.Processes
{
    public class AppealToCallCenterMatchesChangesProcess
    {
        public const string Name = "AppealToCallCenterMatchesChangesProcess";
        public static PriteTra.Common.BaseObject Run(BaseObject cc)
        {
            VCLib.Common.Process process = new VCLib.Common.Process(Name, cc);
            return (ZENDEZO.Entities.APPEAL_TO_CALL_CENTER)process.Run()[process];
        }
    }
}
