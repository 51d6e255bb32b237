// Stand-in for the platform (not in the repository): a process that runs a stored procedure with parameters
// and hands each result set of its reader to result handlers, on the server's PostgreSQL database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using PriteTra.Common;
using PriteTra.Parsing;
using VCLib.Common;

namespace PriteTra.Processes
{
    public class ExecStoredProcedureProcess : Process
    {
        /// <summary>What the reader does after a result handler: the next handler on the same result set
        /// (Continue), the next result set (ReaderNextResult), or nothing more (Stop).</summary>
        public enum Next
        {
            Continue,
            ReaderNextResult,
            Stop
        }

        /// <summary>Reads (part of) the procedure's result; the output is the process's.</summary>
        public delegate Next ResultHandler(Process process, ProcessOutput output, IDataReader reader);

        private ExecStoredProcedureProcess(string procedureName, BaseObject obj, IDictionary parameters, ResultHandler[] resultHandlers)
            : base("ExecStoredProcedureProcess", obj)
        {
            ProcedureName = procedureName;
            Parameters = parameters ?? new Hashtable();
            ResultHandlers = resultHandlers ?? new ResultHandler[0];
        }

        public string ProcedureName { get; }
        /// <summary>By name: an IDbDataParameter, or a plain value made into one.</summary>
        public IDictionary Parameters { get; }
        public IList<ResultHandler> ResultHandlers { get; }

        public static ExecStoredProcedureProcess Create(string procedureName, IDictionary parameters)
        {
            return new ExecStoredProcedureProcess(procedureName, null, parameters, null);
        }

        public static ExecStoredProcedureProcess Create(string procedureName, BaseObject obj, IDictionary parameters, params ResultHandler[] resultHandlers)
        {
            return new ExecStoredProcedureProcess(procedureName, obj, parameters, resultHandlers);
        }

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            // In a process's transaction the procedure runs in it, else on a connection of its own.
            var transaction = PriteTra.Server.Processing.ServerProcessor.Current;
            using (IDbConnection connection = transaction == null ? Parser.Current.GetOpenedConnectionByName() : null)
            using (IDbCommand command = Parser.Current.GetCommand())
            {
                command.Connection = connection ?? transaction.Connection;
                command.Transaction = transaction;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = ProcedureName;
                foreach (DictionaryEntry entry in Parameters)
                {
                    var parameter = entry.Value as IDbDataParameter ?? Parser.Current.CreateParameter((string)entry.Key, entry.Value ?? DBNull.Value);
                    command.Parameters.Add(parameter);
                }
                using (IDataReader reader = command.ExecuteReader())
                {
                    foreach (var handler in ResultHandlers)
                    {
                        var next = handler(this, output, reader);
                        if (next == Next.Stop || (next == Next.ReaderNextResult && !reader.NextResult()))
                            break;
                    }
                }
            }
            output[this] = true;
            RunChildren(output);
            return true;
        }

        public override string ToString() => Name + "(" + ProcedureName + ")";
    }
}
