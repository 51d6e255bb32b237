/*
 * Creates, without running, the process named SyncErrorsDeletingProcessName with no object or
 * parameters.
 */
using VCLib.Common;

namespace ISZL.Processes
{
    public static class SyncErrorsDeletingProcess
    {
        public const string Name = "SyncErrorsDeletingProcessName";

        public static Process Create()
        {
            return new Process(Name);
        }
    }
}
