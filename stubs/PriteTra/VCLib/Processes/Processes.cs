// Stand-in for the platform (not in the repository): processes of the base schema.
using PriteTra.Data;
using VCLib.Common;

namespace VCLib.Processes
{
    /// <summary>Reads a server setting; on the server a handler of "ServerConfigurationProcess" answers.</summary>
    public static class ServerConfigurationProcess
    {
        public const string Name = "ServerConfigurationProcess";

        public static object Run(string key)
        {
            var process = new Process(Name, key);
            return process.Run()[process];
        }
    }

    /// <summary>The next number of a sequence named by an entity and an attribute, above every stored value.</summary>
    public static class CommonGenerateNumberProcess
    {
        public static int Run(string entity, string attribute)
        {
            return checked((int)DataStore.NextNumber(entity, attribute));
        }
    }
}
