// Stand-in for the platform (not in the repository): the process that runs a stored procedure of the
// database with parameters, its rows handed to result handlers. The stand-in has no database: running it
// throws NotSupportedException.
using System;
using System.Collections;
using System.Data;
using PriteTra.Common;
using VCLib.Common;

namespace PriteTra.Processes
{
    public class ExecStoredProcedureProcess : Process
    {
        /// <summary>What a result handler asks after a row: go on reading, or stop.</summary>
        public enum Next { Continue, Break }

        public delegate Next ResultHandler(Process process, ProcessOutput processOutput, IDataReader reader);

        private ExecStoredProcedureProcess(string procedureName, BaseObject obj, IDictionary parameters, ResultHandler[] resultHandlers)
            : base("ExecStoredProcedureProcess", obj)
        {
            ProcedureName = procedureName;
            Parameters = parameters ?? new Hashtable();
            ResultHandlers = resultHandlers ?? new ResultHandler[0];
        }

        public string ProcedureName { get; }
        public IDictionary Parameters { get; }
        public ResultHandler[] ResultHandlers { get; }

        public static Process Create(string procedureName, IDictionary parameters)
            => new ExecStoredProcedureProcess(procedureName, null, parameters, null);

        public static Process Create(string procedureName, BaseObject obj, IDictionary parameters, ResultHandler[] resultHandlers)
            => new ExecStoredProcedureProcess(procedureName, obj, parameters, resultHandlers);

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            throw new NotSupportedException("Stored procedure " + ProcedureName + " needs PostgreSQL.");
        }
    }
}
