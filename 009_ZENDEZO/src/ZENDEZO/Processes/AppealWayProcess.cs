/*
 * Runs the TryGetByVendorIdProcess process with no bound object, always setting VendorIdParameter
 * to 0, and casts the result stored under the process itself to a list of APPEAL_WAY.
 */
using System.Collections.Generic;
using PriteTra.Common;
using ZENDEZO.Entities;
using VCLib.Common;

namespace ZENDEZO.Processes
{
    public class AppealWayProcess
    {
        public const string TryGetByVendorIdProcess = "TryGetByVendorIdProcess";
        public const string VendorIdParameter = "VendorIdParameter";
        public static List<APPEAL_WAY> TryGetByVendorIdProcessRun()
        {
            Process process = new Process(TryGetByVendorIdProcess);
            process.SetParameterValue(VendorIdParameter, 0);
            return (List<APPEAL_WAY>)process.Run()[process];
        }
    }
}
