/*
 * Queries the ServerConfigurationProcess process for one setting. The key, such as one of the
 * constants below, is passed as the process object, and the raw result is returned untyped for the
 * caller to cast.
 */
using VCLib.Common;

namespace ISZL.Processes
{
    public static class ServerConfigurationProcess
    {
        #region constants

        public const string Name = "ServerConfigurationProcess";

        public const string LPU = "LPU";
        public const string GetDateTime = "GetDateTime";
        public const string Territorial = "Territorial";
        public const string CustomTerr = "CustomTerr";
        public const string TPeldazoRegional = "TPeldazoRegional";

        #endregion

        public static object Run(string key)
        {
            Process p = new Process(Name, key);
            ProcessOutput output = p.Run();
            return output[p];
        }
    }
}
