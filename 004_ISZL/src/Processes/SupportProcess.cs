/*
 * Keeps the names of several support processes as constants. Only UnZip has a wrapper here.
 */
using System.Collections.Generic;
using VCLib.Common;

namespace ISZL.Processes
{
    public static class SupportProcess
    {
        #region constants

        public const string ReadBarcode = "ReadBarcode";

        public const string GetF004XML = "GetF004XML";

        public const string MassSchetClose = "MassSchetClose";

        public const string MassSchetOpen = "MassSchetOpen";

        public const string MassSchetExpertise = "MassSchetExpertise";

        public const string GetReportName = "GetReportName";

        public const string UnZip = "UnZip";

        public const string MassReportUnload = "MassReportUnload";

        public const string MassActPrint = "MassActPrint";

        public const string MassDictionaryBaseEdit = "MassDictionaryBaseEdit";

        public const string GenerateResponse = "GenerateResponse";

        #endregion

        #region Методы

        /// <summary>
        /// The zipped bytes travel as the process object. The result comes back only if it is a
        /// Dictionary from string to byte array; in any other case, including a null result, the as
        /// cast returns null, so callers must check for null.
        /// </summary>
        public static Dictionary<string, byte[]> UnzipRun(byte[] zippedContent)
        {
            Process p = new Process(UnZip, zippedContent);
            object fff = p.Run()[p];
            return fff as Dictionary<string, byte[]>;
        }

        #endregion
    }
}
