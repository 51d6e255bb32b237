// Stand-in for the platform (not in the repository): the server's process runner, which opens the database
// transaction of a process that needs one (NeedTransaction) on the server's PostgreSQL database. The steps
// of the process (its handlers' Execute, its children, the objects they save) run in it; it is committed
// when the process ends and rolled back when it fails.
using System;
using System.Data;
using System.Threading;
using Npgsql;
using PriteTra.Data;

namespace PriteTra.Server.Processing
{
    public static class ServerProcessor
    {
        [ThreadStatic] private static NpgsqlTransaction current;

        /// <summary>The transaction of the process being executed on this thread, null outside one.</summary>
        internal static NpgsqlTransaction Current => current;

        /// <summary>The transaction of the process being executed, and the token that cancels it.</summary>
        public static IDbTransaction GetTransaction(out CancellationToken cancellationToken)
        {
            cancellationToken = CancellationToken.None;
            return current ?? throw new InvalidOperationException("The process runs in no transaction (NeedTransaction is not set).");
        }

        /// <summary>Runs the action in a transaction (the one already open on this thread, else a new one committed at its end).</summary>
        internal static void InTransaction(Action action)
        {
            if (current != null)
            {
                action();
                return;
            }
            using (var connection = DataStore.Open())
            using (var transaction = connection.BeginTransaction())
            {
                current = transaction;
                try
                {
                    action();
                    transaction.Commit();
                }
                finally
                {
                    current = null;
                }
            }
        }
    }
}
