// Stand-in for the platform (not in the repository): more of a process: its transaction (the processes run
// as part of it, after its handlers), the status it reports while it runs, and its abort.
using System.Collections.Generic;

namespace VCLib.Common
{
    public partial class Process
    {
        private readonly List<KeyValuePair<string, object>> dependencies = new List<KeyValuePair<string, object>>();
        private TransactionProcess transaction;

        /// <summary>Whether the process's Execute must run in a database transaction (the store has none).</summary>
        public bool NeedTransaction { get; set; }

        /// <summary>The last status the process reported: percent done and text.</summary>
        public int StatusPercent { get; private set; }
        public string StatusText { get; private set; }

        /// <summary>Reports how far the process got (shown by the client's indication).</summary>
        public void SetProcesStatus(int percent, string text)
        {
            StatusPercent = percent;
            StatusText = text;
            TraceWrapper.WriteLine(Name + ": " + percent + "% " + text);
        }

        public object GetParameter(string name) => GetParameterValue(name);

        /// <summary>The parameter's value when it is set and of the type.</summary>
        public bool TryGetParameterValue<T>(string name, out T value)
        {
            if (parameters.TryGetValue(name, out var raw) && raw is T typed)
            {
                value = typed;
                return true;
            }
            value = default(T);
            return false;
        }

        /// <summary>The transaction the process runs in; with create, made when there is none yet.</summary>
        public TransactionProcess GetTransactionProcess(bool create)
        {
            if (transaction == null && create)
                transaction = new TransactionProcess(this);
            return transaction;
        }

        /// <summary>Runs this process only after the named kernel step of the object (in the store: in order).</summary>
        public void SetDependencyOn(string kernelStep, object obj)
        {
            dependencies.Add(new KeyValuePair<string, object>(kernelStep, obj));
        }

        /// <summary>Stops the process and tells the user why.</summary>
        public void Abort(string message)
        {
            throw new VCLib.Exceptions.ClientInformationException(message);
        }
    }

    /// <summary>The transaction of a process: the processes added to it run after the process's handlers.</summary>
    public class TransactionProcess
    {
        private readonly Process owner;

        internal TransactionProcess(Process owner)
        {
            this.owner = owner;
        }

        /// <summary>Adds a process to the transaction and gives it back.</summary>
        public Process Add(Process process)
        {
            owner.Add(process);
            return process;
        }
    }
}
