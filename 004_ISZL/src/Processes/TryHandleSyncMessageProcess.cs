/*
 * Creates, without running, the process named TryHandleSyncMessageProcessName with no object or
 * parameters.
 */
using VCLib.Common;

namespace ISZL.Processes
{
    public static class TryHandleSyncMessageProcess
    {
        public const string Name = "TryHandleSyncMessageProcessName";

        public static Process Create()
        {
            return new Process(Name);
        }
    }
}
