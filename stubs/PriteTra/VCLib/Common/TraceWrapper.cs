// Stand-in for the platform (not in the repository): the server's trace, written to System.Diagnostics.Trace.
namespace VCLib.Common
{
    public static class TraceWrapper
    {
        public static void WriteLine(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        /// <summary>A message of a category at a level.</summary>
        public static void WriteLine(string message, string category, VCLib.Common.Logging.LogLevel level)
        {
            System.Diagnostics.Trace.WriteLine("[" + level + "] " + message, category);
        }
    }
}
