/*
 * Creates the ProvideOmsInfoObjectInitializeProcess process for a business object and passes an
 * IProvideOmsInfo under the IProvideInsuredInfoParameter name. It sets SendOnServer to true and
 * leaves running the process to the caller.
 */
using VCLib.Common;
using PriteTra.Common;
using Insured.Common;

namespace ISZL.Processes
{
    public class ProvideOmsInfoObjectInitializeProcess
    {
        #region static Fields

        public const string Name = "ProvideOmsInfoObjectInitializeProcess";
        public const string IProvideInsuredInfoParameter = "IProvideInsuredInfoParameter";

        #endregion

        public static Process Create(BaseObject bo, IProvideOmsInfo pii)
        {
            Process process = new Process(Name, bo);
            process.SetParameterValue(IProvideInsuredInfoParameter, pii);
            process.SendOnServer = true;
            return process;
        }
    }
}
