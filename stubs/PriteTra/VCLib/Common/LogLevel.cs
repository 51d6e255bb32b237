// Stand-in for the platform (not in the repository): the level of a trace message.
namespace VCLib.Common.Logging
{
    public enum LogLevel
    {
        Trace,
        Debug,
        Information,
        Warning,
        Error,
        Critical
    }
}
