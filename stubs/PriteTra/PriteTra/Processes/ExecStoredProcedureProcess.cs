// Stand-in for the platform (not in the repository): running a stored procedure of the database with
// parameters, its result sets handed to result handlers. It needs the database (PostgreSQL), which the
// stand-in does not have: running it throws NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using PriteTra.Common;
using VCLib.Common;

namespace PriteTra.Processes
{
    public class ExecStoredProcedureProcess : Process
    {
        /// <summary>What a result handler asks for after reading: go on with the results, or stop.</summary>
        public enum Next
        {
            Continue,
            Stop
        }

        /// <summary>Reads the procedure's result (the reader stands on it) for the process.</summary>
        public delegate Next ResultHandler(Process process, ProcessOutput processOutput, IDataReader reader);

        private ExecStoredProcedureProcess(string procedure, BaseObject obj, IDictionary parameters, IEnumerable<ResultHandler> handlers)
            : base("ExecStoredProcedure", obj)
        {
            Procedure = procedure;
            Parameters = parameters;
            Handlers = new List<ResultHandler>(handlers ?? new ResultHandler[0]);
        }

        public string Procedure { get; }
        public IDictionary Parameters { get; }
        public List<ResultHandler> Handlers { get; }

        public static ExecStoredProcedureProcess Create(string procedure, BaseObject obj, IDictionary parameters, ResultHandler[] handlers)
        {
            return new ExecStoredProcedureProcess(procedure, obj, parameters, handlers);
        }

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            throw new NotSupportedException("Stored procedure " + Procedure + " needs PostgreSQL.");
        }
    }
}
