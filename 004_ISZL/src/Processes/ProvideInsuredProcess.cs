/*
 * Creates, without running, the ProvideInsuredProcess process around the given insured-info object
 * itself, with CheckInsuredInfoModifiedFields preset to false. Callers can change parameters
 * before running it.
 */
using VCLib.Common;
using PriteTra.Common;
using ISZL.Entities;

namespace ISZL.Processes
{
    public static class ProvideInsuredProcess
    {
        #region constants

        public const string Name = "ProvideInsuredProcess";

        public const string CheckInsuredInfoModifiedFields = "CheckInsuredInfoModifiedFields";

        #endregion

        public static Process Create<T>(T insuredInfo) where T : BaseObject, IProvideInsuredInfo
        {
            Process process = new Process(Name, insuredInfo);
            process.SetParameterValue(CheckInsuredInfoModifiedFields, false);
            return process;
        }
    }
}
