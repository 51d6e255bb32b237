using VCLib.Common;

namespace ISZL.Processes
{
    public partial class LoadByPIOProcess
    {
        /// <summary>
        /// Loads the file at the path (a PROCESS_IMPORT_OBJECT's content, "PIO") with the default load options; the
        /// dispensary load commands pass their process's object, which names no file (their module picked and loaded it).
        /// </summary>
        public static void Run(string filePath)
        {
            Process process = new Process(Name, filePath);
            process.SetParameterValue(LoadFromParameter, 0);
            process.SetParameterValue(LoadTypeParameter, 0);
            process.SetParameterValue(LoadModeParameter, 0);
            process.Run();
        }
    }
}
