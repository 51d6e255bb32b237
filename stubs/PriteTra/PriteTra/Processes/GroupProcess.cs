// Stand-in for the platform (not in the repository): runs a group of processes together (in the database,
// in one transaction when asked; the in-memory store runs them one after another).
using System.Collections.Generic;
using VCLib.Common;

namespace PriteTra.Processes
{
    public static class GroupProcess
    {
        /// <summary>Runs the processes in order; their outputs are merged into one.</summary>
        public static ProcessOutput Run(IEnumerable<Process> processes, bool inTransaction)
        {
            var output = new ProcessOutput();
            foreach (var p in processes)
                foreach (System.Collections.DictionaryEntry e in p.Run())
                    output[e.Key] = e.Value;
            return output;
        }
    }
}
