/*
 * Starts the LoadISZLFiles process for a zip file path. CreateLoadResult builds the process with
 * the path as ParamZip and calls SetIndicationMode with three flags and a caption. RunLoadFiles
 * runs that process and ignores its output.
 */
using VCLib.Common;

namespace ISZL.Processes
{
    public static class LoadISZLProcess
    {
        #region static Fields

        public const string Name = "LoadISZLFiles";

        public const string ParamZip = "ParamZip";

        #endregion

        #region static Methods

        public static void RunLoadFiles(string zipPath)
        {
            CreateLoadResult(zipPath).Run();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// создает Process для загрузки файлов
        /// </summary>
        private static Process CreateLoadResult(string zipPath)
        {
            Process process = new Process(Name);
            process.SetParameterValue(ParamZip, zipPath);
            process.SetIndicationMode(true, false, true, "Загрузка:");

            return process;
        }

        #endregion
    }
}
