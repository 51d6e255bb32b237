// Stand-in for the platform (not in the repository): a process, a named request with an object and
// parameters. Run() tells the handlers subscribed to it Prepare, AfterPrepare and Execute, hands it to the
// handlers of the current starter that list its key (their Prepare fills the output), then runs the child
// processes the handlers added (Add) once the subscribers were told AfterExecute (they may replace or stop
// them), and tells the handlers subscribed to it at each NotifyStage (children added when told after that,
// e.g. a form at Render or Success, run last); the client modules' steps come first, and their PostExecute
// after the children. A process that no handler runs fails with an
// InvalidOperationException, but COMMAND_OPEN_FORM of an object opens the form registered for its entity
// (Process.RegisteredFormOpening.cs), else its automatic form; an open-form check asking to hide its "form not found" error goes
// on to the handlers told of it. A process that needs a transaction (NeedTransaction, set by the time its
// handlers prepared it) runs its steps in one (ServerProcessor).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;

namespace VCLib.Common
{
    public partial class Process
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public Process(string name)
            : this(name, null)
        {
        }

        public Process(string name, object obj)
        {
            Name = name;
            Object = obj;
        }

        public string Name { get; }
        /// <summary>What the process is about (an object, a list of keys, a setting name...).</summary>
        public object Object { get; set; }

        public void SetParameterValue(string name, object value)
        {
            parameters[name] = value;
        }

        /// <summary>The parameter's value, null when it was not set.</summary>
        public object GetParameterValue(string name)
        {
            return parameters.TryGetValue(name, out var value) ? value : null;
        }

        /// <summary>The same as GetParameterValue.</summary>
        public object GetParameter(string name) => GetParameterValue(name);

        /// <summary>The progress the process reports (percent and text), for the client's indication.</summary>
        public int StatusPercent { get; private set; }
        public string StatusText { get; private set; }

        public void SetProcesStatus(int percent, string text)
        {
            StatusPercent = percent;
            StatusText = text;
        }

        /// <summary>Stops the process and tells the user why.</summary>
        public void Abort(string message)
        {
            throw new VCLib.Exceptions.ClientInformationException(message);
        }

        public T GetParameterValue<T>(string name)
        {
            var value = GetParameterValue(name);
            return value == null ? default(T) : (T)value;
        }

        private readonly Dictionary<string, object> data = new Dictionary<string, object>();
        private readonly List<Process> children = new List<Process>();

        /// <summary>Adds a process run after this one's handlers, as part of it, and gives it back.</summary>
        public Process Add(Process child)
        {
            child.ParentProcess = this;
            children.Add(child);
            return child;
        }

        /// <summary>Runs the child processes added so far, each once.</summary>
        internal void RunChildren(ProcessOutput output)
        {
            while (children.Count > 0)
            {
                var child = children[0];
                children.RemoveAt(0);
                foreach (DictionaryEntry e in child.Run())
                    output[e.Key] = e.Value;
            }
        }

        /// <summary>Whether a client sends the process to the server; in the local mode both run here.</summary>
        public bool SendOnServer { get; set; } = true;

        /// <summary>How the client shows the process running (progress, cancel, text).</summary>
        public bool ShowIndication { get; private set; }
        public bool CanCancel { get; private set; }
        public bool ShowProgress { get; private set; }
        public string IndicationText { get; private set; }

        public void SetIndicationMode(bool showIndication, bool canCancel, bool showProgress, string text)
        {
            ShowIndication = showIndication;
            CanCancel = canCancel;
            ShowProgress = showProgress;
            IndicationText = text;
        }

        /// <summary>Bulk data (files) the process carries beside its parameters.</summary>
        public void SetDataValue(string name, object value)
        {
            data[name] = value;
        }

        public object GetDataValue(string name)
        {
            return data.TryGetValue(name, out var value) ? value : null;
        }

        /// <summary>Set by a handler's Prepare: the process ends there (no further handlers, no children).</summary>
        public bool StopProcessing { get; set; }

        /// <summary>Whether the process's Execute runs in a database transaction.</summary>
        public bool NeedTransaction { get; set; }

        private Process transactionProcess;

        /// <summary>The child process whose steps run together in one transaction; made and added (as a child)
        /// on the first call with create, null before that otherwise.</summary>
        public Process GetTransactionProcess(bool create)
        {
            if (transactionProcess == null && create)
            {
                transactionProcess = PriteTra.Processes.BlankProcess.CreateTransaction();
                Add(transactionProcess);
            }
            return transactionProcess;
        }

        private readonly List<KeyValuePair<string, BaseObject>> dependencies = new List<KeyValuePair<string, BaseObject>>();

        /// <summary>The steps (a process name such as KERNEL_INSERT, for an object) this process runs after.</summary>
        public IList<KeyValuePair<string, BaseObject>> Dependencies => dependencies;

        public void SetDependencyOn(string processName, BaseObject obj)
        {
            dependencies.Add(new KeyValuePair<string, BaseObject>(processName, obj));
        }

        public ProcessOutput Run()
        {
            var output = new ProcessOutput();
            if (RunBuiltIn(output))
                return output;
            // The client modules' steps come first (on the client, before the process goes to the server).
            var handlers = Starter.FindProcessHandlers(this).OrderBy(h => h is VCLib.Client.ClientModuleBase ? 0 : 1).ToList();
            if (handlers.Count == 0 && !(GetParameterValue("HideFormNotFoundException") is true))
                return OpenRegisteredForm(output) || Name == "COMMAND_OPEN_FORM" && Object is BaseObject shown
                    && PriteTra.UI.StandardListForm.ShowForm(PriteTra.UI.StandardListForm.FormFor(shown, GetParameterValue("Context") as string) as PriteTra.UI.Common.IForm)
                    ? output : throw new InvalidOperationException("No handler is registered for process '" + Name + "'.");
            var notified = Starter.FindNotifyHandlers(this, Name);
            // The subscribers are told up to Execute before the handlers prepare the process (a handler reads what
            // they set on it then).
            foreach (var stage in new[] { NotifyStage.Prepare, NotifyStage.AfterPrepare, NotifyStage.Execute })
                Notify(notified, stage, this, output);
            foreach (var handler in handlers)
            {
                handler.Prepare(this, output);
                if (StopProcessing)
                    return output;
            }
            if (NeedTransaction)
                PriteTra.Server.Processing.ServerProcessor.InTransaction(() => RunSteps(handlers, notified, output));
            else
                RunSteps(handlers, notified, output);
            return output;
        }

        private void RunSteps(List<BaseHandler> handlers, List<BaseHandler> notified, ProcessOutput output)
        {
            foreach (var handler in handlers)
                handler.Execute(this, output);
            Notify(notified, NotifyStage.AfterExecute, this, output);
            if (StopProcessing)
                return;
            RunChildren(output);
            foreach (var module in handlers.OfType<VCLib.Client.ClientModuleBase>())
                module.PostExecute(this, output);
            Notify(notified, NotifyStage.Result, this, output);
            Notify(notified, NotifyStage.Successfully, this, output);
            RunChildren(output);
        }

        /// <summary>
        /// Processes the platform runs itself return true here after filling the output. On the client, a
        /// COMMAND_OPEN_FORM that carries a form (a module's Prepare adds one) shows it, and one that carries a schema's
        /// named form of an object (ModForm) shows that form on the object.
        /// </summary>
        protected virtual bool RunBuiltIn(ProcessOutput output)
        {
            var dialogOwner = GetHeadProcess().GetParameterValue(PriteTra.Processes.UI.OpenFormProcess.DialogOwner);
            // A form a module added opens in the context its object was opened in.
            if (Name == "COMMAND_OPEN_FORM" && Object is PriteTra.UI.Common.IForm opened && opened.Context == null)
                opened.Context = ParentProcess?.GetParameterValue("Context") as string;
            if (Name == "COMMAND_OPEN_FORM" && dialogOwner != null && (Object as VCLib.Client.VCLibDataForm ?? NamedForm(Object as VCLib.Client.UserInterface.MainForm.ModForm)) is VCLib.Client.VCLibDataForm dialog)
            {
                output[PriteTra.Processes.UI.OpenFormProcess.DialogOwner] = PriteTra.Processes.UI.OpenFormProcess.ShowDialog(dialog, dialogOwner);
                return true;
            }
            // A form a module added to a process it asked to show modally (ForceModal) is a dialog.
            return Name == "COMMAND_OPEN_FORM" && (Object is PriteTra.UI.Common.IForm form && PriteTra.UI.StandardListForm.ShowForm(form, ParentProcess?.GetParameterValue("ForceModal") is true)
                || Object is VCLib.Client.UserInterface.MainForm.ModForm named && ShowNamedForm(named));
        }

        /// <summary>The process's objects of the type: its object, or the items of the list it holds.</summary>
        public List<T> ExtractProcessObjects<T>()
        {
            if (Object is T one)
                return new List<T> { one };
            if (Object is IEnumerable items && !(Object is string))
                return items.OfType<T>().ToList();
            return new List<T>();
        }

        internal static void Notify(IEnumerable<BaseHandler> handlers, NotifyStage stage, Process process, ProcessOutput output)
        {
            foreach (var handler in handlers)
                handler.Notify(stage, process, output);
        }

        public override string ToString() => Name;
    }

    /// <summary>What the handlers of a process produced, by process.</summary>
    public class ProcessOutput : Hashtable
    {
        /// <summary>Adds the other output's entries (its values win for the same key).</summary>
        public void Merge(ProcessOutput other)
        {
            if (other == null)
                return;
            foreach (DictionaryEntry e in other)
                this[e.Key] = e.Value;
        }

        public object this[Process process]
        {
            get { return base[process]; }
            set { base[process] = value; }
        }
    }
}
