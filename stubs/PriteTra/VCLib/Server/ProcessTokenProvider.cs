// Stand-in for the platform (not in the repository): the cancellation token of a running process (the
// client's cancel button cancels it); disposing it releases the token.
using System;
using System.Threading;
using VCLib.Common;

namespace VCLib.Server.Processing
{
    public class ProcessTokenProvider : IDisposable
    {
        private readonly CancellationTokenSource source = new CancellationTokenSource();

        public ProcessTokenProvider(Process process)
        {
            Process = process;
        }

        public Process Process { get; }
        public CancellationToken Token => source.Token;

        /// <summary>Asks the process to stop.</summary>
        public void Cancel() => source.Cancel();

        public void Dispose() => source.Dispose();
    }
}
