// Stand-in for the platform (not in the repository): a process that runs a stored procedure with parameters
// and hands each result set of its reader to result handlers, on the server's PostgreSQL database. A CALL answers
// one row, its INOUT parameters; a procedure answers rows through INOUT refcursor parameters: then the rows of
// each cursor are the reader's result sets, fetched in the same transaction (its own when the process runs in
// none). The result sets are read in full before the handlers read them.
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
        /// (Continue), on the next result set when there is one, else where the reader is (ReaderNextResult), or
        /// nothing more (Stop).</summary>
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
            using (IDbTransaction own = connection?.BeginTransaction())
            using (IDbCommand command = Parser.Current.GetCommand())
            {
                command.Connection = connection ?? transaction.Connection;
                command.Transaction = transaction ?? own;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = ProcedureName;
                foreach (DictionaryEntry entry in Parameters)
                {
                    var parameter = entry.Value as IDbDataParameter ?? Parser.Current.CreateParameter((string)entry.Key, entry.Value ?? DBNull.Value);
                    command.Parameters.Add(parameter);
                }
                using (IDataReader reader = Results(command))
                {
                    foreach (var handler in ResultHandlers)
                    {
                        var next = handler(this, output, reader);
                        if (next == Next.Stop)
                            break;
                        if (next == Next.ReaderNextResult)
                            reader.NextResult();
                    }
                }
                own?.Commit();
            }
            output[this] = true;
            RunChildren(output);
            return true;
        }

        /// <summary>The procedure's result sets, read in full: the CALL's row, or, when it holds refcursors, the rows of each
        /// cursor (a result set a cursor).</summary>
        private static IDataReader Results(IDbCommand command)
        {
            var cursors = new List<string>();
            var tables = Read(command, cursors);
            if (cursors.Count > 0)
            {
                var fetch = Parser.Current.GetCommand();
                fetch.Connection = command.Connection;
                fetch.Transaction = command.Transaction;
                fetch.CommandText = string.Concat(cursors.ConvertAll(c => "FETCH ALL FROM \"" + c.Replace("\"", "\"\"") + "\";"));
                tables = Read(fetch, null);
            }
            return new DataTableReader(tables.ToArray());
        }

        private static List<DataTable> Read(IDbCommand command, List<string> cursors)
        {
            var tables = new List<DataTable>();
            using (var reader = command.ExecuteReader())
                do
                {
                    var table = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        table.Rows.Add(values);
                        for (int i = 0; cursors != null && i < reader.FieldCount; i++)
                            if (reader.GetDataTypeName(i) == "refcursor" && !reader.IsDBNull(i))
                                cursors.Add(reader.GetString(i));
                    }
                    tables.Add(table);
                }
                while (reader.NextResult());
            return tables;
        }

        public override string ToString() => Name + "(" + ProcedureName + ")";
    }
}
