/*
 * Runs the GetDictPlanProcess process with a SELECTION as its only parameter and returns the
 * result cast to DICT_PLAN_PM. A null result comes back as null; a result of another type makes
 * the cast throw.
 */
using VCLib.Common;
using PriteTra.Common;
using ISZL.Entities;

namespace ISZL.Processes
{
    public static class GetDictPlanProcess
    {
        #region Constants
        public const string Name = "GetDictPlanProcess";

        public const string SelectionParameter = "SelectionParameter";
        #endregion

        public static DICT_PLAN_PM Run(SELECTION selection)
        {
            Process process = new Process(Name);
            process.SetParameterValue(SelectionParameter, selection);
            ProcessOutput output = process.Run();
            return (DICT_PLAN_PM)output[process];
        }
    }
}
