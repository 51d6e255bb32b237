// Stand-in for the platform (not in the repository): a process with no work of its own, a container whose
// run runs the child processes added to it, in order (in one transaction for a transaction's container).
using VCLib.Common;

namespace PriteTra.Processes
{
    public class BlankProcess : Process
    {
        protected BlankProcess(string name)
            : base(name)
        {
        }

        public static BlankProcess Create()
        {
            return new BlankProcess("BlankProcess");
        }

        /// <summary>The container of the steps that run in one transaction (Process.GetTransactionProcess).</summary>
        internal static BlankProcess CreateTransaction()
        {
            return new BlankProcess("TransactionProcess") { NeedTransaction = true };
        }

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            output[this] = true;
            if (NeedTransaction)
                PriteTra.Server.Processing.ServerProcessor.InTransaction(() => RunChildren(output));
            else
                RunChildren(output);
            return true;
        }
    }
}
