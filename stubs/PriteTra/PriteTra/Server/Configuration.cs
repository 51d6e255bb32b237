// Stand-in for the platform (not in the repository): the server's settings of database commands and file
// storage, read from the program's appSettings, and its switches.
using System;
using System.Configuration;
using System.IO;

namespace PriteTra.Server
{
    public static class Configuration
    {
        /// <summary>Whether the clients count their requests (the switch of that name in the config file; off by default).</summary>
        public static readonly System.Diagnostics.BooleanSwitch IsNeedRequestCount = new System.Diagnostics.BooleanSwitch("IsNeedRequestCount", "Count the clients' requests.");

        /// <summary>Seconds a long database command may run: the "LongCommandTimeout" setting, 3600 when not set.</summary>
        public static int LongCommandTimeout =>
            int.TryParse(ConfigurationManager.AppSettings["LongCommandTimeout"], out var value) ? value : 3600;
    }

    public static class BaseConfiguration
    {
        /// <summary>The folder of stored files: the "FileStorageFolder" setting, FileStorage beside the program when not set.</summary>
        public static string FileStorageFolder =>
            ConfigurationManager.AppSettings["FileStorageFolder"] ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileStorage");
    }
}
