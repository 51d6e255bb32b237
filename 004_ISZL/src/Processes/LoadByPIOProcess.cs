/*
 * Runs the LoadByPIOProcess process for an optional object and passes three integer options, each
 * defaulting to 0. The output of Run is discarded, so no result reaches the caller.
 */
using PriteTra.Common;
using VCLib.Common;
using PriteTra.Arrays;

namespace ISZL.Processes
{
    public partial class LoadByPIOProcess
    {
        #region static Fields

        public const string Name = "LoadByPIOProcess";

        public const string LoadFromParameter = "LoadFromParameter";
        public const string LoadTypeParameter = "LoadTypeParameter";
        public const string LoadModeParameter = "LoadModeParameter";

        #endregion

        public static void Run(int loadFrom = 0, int loadType = 0, int loadMode = 0, BaseObject bo = null)
        {
            Process process = new Process(Name, bo);
            process.SetParameterValue(LoadFromParameter, loadFrom);
            process.SetParameterValue(LoadTypeParameter, loadType);
            process.SetParameterValue(LoadModeParameter, loadMode);
            process.Run();
        }
    }
}
