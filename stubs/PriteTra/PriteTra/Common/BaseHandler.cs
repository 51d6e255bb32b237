// Stand-in for the platform (not in the repository): process handlers. A handler lists the process keys it
// runs (GetProcessKeys: Process.Run calls its Prepare) and the keys it is told about (GetNotifyKeys: it gets
// Notify at each NotifyStage of those processes, and of saving and deleting objects).
using System;
using System.Collections.Generic;
using VCLib.Common;

namespace PriteTra.Common
{
    /// <summary>
    /// The stages at which subscribed handlers are told of a process. Process.Run: Prepare, (the handlers'
    /// Prepare), AfterPrepare, Execute, (the handlers' Execute), AfterExecute, (the child processes), Result,
    /// Successfully. Save and Delete: Prepare, AfterPrepare, Result, (owned objects saved, validation),
    /// Execute right before the store changes, AfterExecute after it, Successfully. The other names are the
    /// same stages under the names the schemas use.
    /// </summary>
    public enum NotifyStage
    {
        Prepare,
        AfterPrepare,
        Result,
        Execute,
        AfterExecute,
        Successfully,
        Before = Prepare,
        Start = Prepare,
        After = Execute,
        Saving = Execute,
        Process = Execute,
        PostRun = AfterExecute,
        Success = Successfully,
        Completed = Successfully,
        Done = Successfully,
        AfterApply = Successfully,
        /// <summary>On the client, before a process is sent to the server (the stand-in runs it here: its Prepare).</summary>
        ClientBeforeSendingClientProcess = Prepare,
        Render = Result
    }

    /// <summary>A process name, and the entity of the process's object when it is for one entity only.</summary>
    public sealed class ProcessKey
    {
        public ProcessKey(string name, string entity = null)
        {
            Name = name;
            Entity = entity;
        }

        public string Name { get; }
        public string Entity { get; }

        /// <summary>The name is the process's and, with an entity, the process's object is of it (or derives from it).</summary>
        public bool Matches(string name, object processObject)
        {
            if (!string.Equals(Name, name, StringComparison.Ordinal))
                return false;
            if (string.IsNullOrEmpty(Entity))
                return true;
            return processObject is BaseObject bo && ((Description.Realization.ObjectDescription)bo.Description).Is(Entity);
        }

        public override bool Equals(object obj) => obj is ProcessKey k && k.Name == Name && k.Entity == Entity;
        public override int GetHashCode() => (Name ?? "").GetHashCode() ^ (Entity ?? "").GetHashCode();
        public override string ToString() => Entity == null ? Name : Name + "(" + Entity + ")";
    }

    public abstract class BaseHandler
    {
        /// <summary>Called once the starter made the component, with its entry (whose Provider finds the other components).</summary>
        public virtual void Initialize(ComponentInfo info)
        {
        }

        public virtual List<ProcessKey> GetProcessKeys() => new List<ProcessKey>();
        public virtual List<ProcessKey> GetNotifyKeys() => new List<ProcessKey>();

        public virtual void Prepare(Process process, ProcessOutput processOutput)
        {
        }

        /// <summary>Runs after every handler's Prepare (the process's main work).</summary>
        public virtual void Execute(Process process, ProcessOutput processOutput)
        {
        }

        public virtual void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
        }
    }
}
