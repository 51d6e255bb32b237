/*
 * Creates, without running, the named process for an insured-info object. The process gets the
 * instance returned by BaseObject.GetInstance for the object's DataName and PrimaryKey, not the
 * passed object.
 */
using VCLib.Common;
using PriteTra.Common;
using ISZL.Entities;

namespace ISZL.Processes
{
    public static class ProvideInsuredPolicyRecordProcess
    {
        #region constants

        public const string Name = "ProvideInsuredPolicyRecordProcess";

        #endregion

        public static Process Create<T>(T insuredInfo) where T : BaseObject, IProvideInsuredInfo
        {
            return new Process(Name, BaseObject.GetInstance(insuredInfo.DataName, insuredInfo.PrimaryKey));
        }
    }
}
