/*
 * Three thin wrappers that each run a named process on an INTEGRATION_QUEUE record and return its
 * raw, untyped result, so the caller must know what each process returns. They differ only in the
 * process name used, and GetBadFilesFolder runs the one named IQPFolderInfo.
 */
using VCLib.Common;
using PriteTra.Base;
using PriteTra.Common;
using PriteTra.Description;
using VCLib.Entities;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Processes
{
    public static class IntegrationQueueProcess
    {
        #region static Fields

        public const string IQPFolderStartName = "IQPFolderStart";
        public const string IQPFolderStopName = "IQPFolderStop";
        public const string IQPFolderInfoName = "IQPFolderInfo";

        #endregion

        public static object StartFolder(INTEGRATION_QUEUE iq)
        {
            Process process = new Process(IQPFolderStartName, iq);
            return process.Run()[process];
        }

        public static object StopFolder(INTEGRATION_QUEUE iq)
        {
            Process process = new Process(IQPFolderStopName, iq);
            return process.Run()[process];
        }

        public static object GetBadFilesFolder(INTEGRATION_QUEUE iq)
        {
            Process process = new Process(IQPFolderInfoName, iq);
            return process.Run()[process];
        }
    }
}
