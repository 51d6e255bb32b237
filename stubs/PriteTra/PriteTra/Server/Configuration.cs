// Stand-in for the platform (not in the repository): the application server's configuration switches.
using System.Diagnostics;

namespace PriteTra.Server
{
    public static class Configuration
    {
        /// <summary>Whether the clients count their requests (the switch of that name in the config file; off by default).</summary>
        public static readonly BooleanSwitch IsNeedRequestCount = new BooleanSwitch("IsNeedRequestCount", "Count the clients' requests.");
    }
}
