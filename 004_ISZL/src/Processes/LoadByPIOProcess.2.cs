using VCLib.Common;

namespace ISZL.Processes
{
    public partial class LoadByPIOProcess
    {
        /// <summary>
        /// Loads what is found for a person's name (the dispensary loads pass the name they were given; null
        /// loads with no name), with the default load options.
        /// </summary>
        public static void Run(string pio)
        {
            Process process = new Process(Name, pio);
            process.SetParameterValue(LoadFromParameter, 0);
            process.SetParameterValue(LoadTypeParameter, 0);
            process.SetParameterValue(LoadModeParameter, 0);
            process.Run();
        }
    }
}
