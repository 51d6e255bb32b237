// Stand-in for the platform (not in the repository): the server's process runner, which opens the database
// transaction of a process that needs one (NeedTransaction). The stand-in has no database (PostgreSQL).
using System;
using System.Data;
using System.Threading;

namespace PriteTra.Server.Processing
{
    public static class ServerProcessor
    {
        /// <summary>The transaction of the process being executed, and the token that cancels it.</summary>
        public static IDbTransaction GetTransaction(out CancellationToken cancellationToken)
        {
            cancellationToken = CancellationToken.None;
            throw new NotSupportedException("A database transaction needs PostgreSQL; the stand-in platform keeps its data in memory.");
        }
    }
}
