// Stand-in for the platform (not in the repository): a group of processes run one after another as one
// process (a process that stops processing ends the group); the output holds each one's output.
using System.Collections;
using System.Collections.Generic;
using VCLib.Common;

namespace PriteTra.Processes
{
    public partial class GroupProcess : Process
    {
        private readonly List<Process> processes;

        private GroupProcess(IEnumerable<Process> processes) : base("GroupProcess", null)
        {
            this.processes = new List<Process>(processes);
            this.processes.ForEach(p => p.ParentProcess = this);
        }

        public static Process Create(IEnumerable<Process> processes) => new GroupProcess(processes);

        /// <summary>Runs the processes as one group (the stand-in has no transactions to share).</summary>
        public static ProcessOutput Run(IEnumerable<Process> processes, bool inOneTransaction)
        {
            return Create(processes).Run();
        }

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            foreach (var process in processes)
            {
                foreach (DictionaryEntry e in process.Run())
                    output[e.Key] = e.Value;
                if (process.StopProcessing)
                    break; // a process that stops processing ends its group
            }
            return true;
        }
    }
}
