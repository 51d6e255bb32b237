/*
 * Holds server settings in static fields: flags, timeouts, count limits, two trace switches, a
 * RabbitMQ connection factory and an API URL. Because every field is static, all instances and
 * callers share one copy. The class implements IConfigurationSectionHandler, so the .NET
 * configuration system can hand it a config section.
 */
using System.Configuration;

namespace ISZL.Server
{
    public partial class Configuration : IConfigurationSectionHandler
    {
        private static bool isLoaded;
        private static bool isInitialized;
        private static int connectionTimeout;
        private static int commandTimeout;
        private static int longCommandTimeout;
        private static int fillResultTableLimit;
        private static int batchInsertMaxCount;
        private static int databaseCommandProcessingMaxCount;
        private static int responseRowsMaxCount;
        /// <summary>
        /// A BooleanSwitch is turned on by its display name in the system.diagnostics switches
        /// section of the app config, and it stays off when no entry is present.
        /// </summary>
        private static readonly System.Diagnostics.BooleanSwitch loadingSwitch = new System.Diagnostics.BooleanSwitch("Loading of ISZL.Server.Configuration",
                      "If switched on, tracks the entry into and exit out of methods in the Loading of ISZL.Server.Configuration.");
        private static int firstUnnamedSetting;
        private static int secondUnnamedSetting;
        private static int connectionRetryTimeout;
        private static readonly System.Diagnostics.BooleanSwitch verboseSwitch = new System.Diagnostics.BooleanSwitch("Verbose of ISZL.Server.Configuration",
                      "If switched on, tracks the entry into and exit out of methods in the Verbose of ISZL.Server.Configuration.");
        private static int thirdUnnamedSetting;
        private static int fourthUnnamedSetting;
        /// <summary>
        /// A single static RabbitMQ.Client ConnectionFactory, shared by every caller of this class.
        /// </summary>
        private static RabbitMQ.Client.ConnectionFactory connectionFactory;
        private static string snzApiUrl;
    }
}
