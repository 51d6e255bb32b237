/*
 * Builds or runs the import process for a PROCESS_IMPORT_OBJECT and exposes the paths of its
 * settings files. Run always returns a QueueResult, substituting one with Success false when the
 * process gives none. Create only prepares the process, attaching an optional INTEGRATION_FILE as
 * data, for the caller to run.
 */
using System.IO;
using System.Reflection;
using PriteTra.Common;
using VCLib.Common;
using System.Configuration;
using ISZL.Entities;

namespace ISZL.Processes
{
    public static partial class ImportDataProcess
    {
        #region Constants

        public const string Name = "ImportDataProcess";

        public const string IntegrationFileParameter = "IntegrationFileParameter";

        #endregion

        #region static Fields

        /// <summary>
        /// Путь до папки с настройками импорта
        /// </summary>
        public static readonly string ImportSettingsPath =
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Import Settings");

        /// <summary>
        /// The file name comes from the SettingsFileName app setting, falling back to
        /// fileNameSettings.xml, inside the Import Settings folder next to the executing assembly.
        /// </summary>
        public static readonly string FilenameSettingsPath =
            Path.Combine(
                ImportSettingsPath,
                ConfigurationManager.AppSettings["SettingsFileName"] ?? "fileNameSettings.xml");

        #endregion

        public static QueueResult Run(PROCESS_IMPORT_OBJECT pio)
        {
            Process process = new Process(Name, pio);
            QueueResult queueResult = process.Run()[process] as QueueResult;

            if (queueResult == null)
            {
                queueResult = new QueueResult();
                queueResult.Success = false;
            }
            return queueResult;
        }

        public static Process Create(PROCESS_IMPORT_OBJECT pio, INTEGRATION_FILE file = null)
        {
            Process process = new Process(Name, pio);
            process.SetDataValue(IntegrationFileParameter, file);
            return process;
        }
    }
}
