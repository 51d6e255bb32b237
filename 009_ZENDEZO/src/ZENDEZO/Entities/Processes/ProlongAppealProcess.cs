using PriteTra.Common;
using System;
using VCLib.Common;

namespace ZENDEZO.Entities.Processes
{
    public static class ProlongAppealProcess
    {
        public const string Name = "ProlongAppealProcess";
        public const string GuidAppealParam = "GuidAppealParam";
        public const string IsWritingParam = "IsWritingParam";

        /// <summary>
        /// Builds the process without running it, with the appeal object as its target and the
        /// appeal guid and writing flag as parameters; the caller decides when to run the returned
        /// process.
        /// </summary>
        public static Process Create(BaseObject appealToCallCenter, Guid guidAppeal, bool isWriting)
        {
            Process process = new Process(Name, appealToCallCenter);
            process.SetParameterValue(GuidAppealParam, guidAppeal);
            process.SetParameterValue(IsWritingParam, isWriting);
            return process;
        }
    }
}
