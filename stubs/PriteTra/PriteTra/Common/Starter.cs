// Stand-in for the platform (not in the repository): the starter of a program. It registers the entity
// types, keeps the components by key (created, and holders loaded, when first needed), runs the schema
// starters' phases, and finds the handlers for Process.Run and for save/delete notifications. The last
// starter made is Starter.CurrentStarter. A scope (a web request's starter, see Scope) adds its own
// components in front of the root's for the code running in it. Settings hold the server's parameters,
// DataFile the seed data loaded once the schemas registered their entity types.
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Description.Realization;
using VCLib.Common;

namespace PriteTra.Common
{
    /// <summary>Finds a component's entry by its key.</summary>
    public interface IComponentProvider
    {
        ComponentInfo GetComponentInfo(ComponentKey key);
    }

    public partial class Starter : IComponentProvider
    {
        private static readonly System.Threading.AsyncLocal<Starter> scope = new System.Threading.AsyncLocal<Starter>();
        private readonly Dictionary<ComponentKey, ComponentInfo> components = new Dictionary<ComponentKey, ComponentInfo>();
        private readonly List<SchemaStarter> schemas = new List<SchemaStarter>();
        private readonly Starter root;
        private bool started;

        /// <summary>A server-side starter by default; the client's (with the servers in-process) passes false.</summary>
        public Starter(bool isServerSide = true)
        {
            IsServerSide = isServerSide;
            CurrentStarter = this;
        }

        /// <summary>A scope of the root starter: its components come first, then the root's.</summary>
        protected Starter(Starter root)
        {
            this.root = root;
            IsServerSide = root.IsServerSide;
            Settings = root.Settings;
        }

        public static Starter CurrentStarter { get; private set; }
        public bool IsServerSide { get; }

        /// <summary>The scope the code on this flow runs in (a web request's), null outside one.</summary>
        public static Starter Scope
        {
            get { return scope.Value; }
            set { scope.Value = value; }
        }

        /// <summary>The server's parameters by name (HolderBase.GetParameterValue* read them).</summary>
        public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The seed data file, loaded into the store after BeforeStart (null: none).</summary>
        public string DataFile { get; set; }

        public ComponentInfo GetComponentInfo(ComponentKey key)
        {
            if (TryGetComponentInfo(key, out var info) || (root != null && root.TryGetComponentInfo(key, out info)))
                return info;
            throw new KeyNotFoundException("No component is registered under " + key + ".");
        }

        public void RegisterObjectType(string entity, Type type)
        {
            ObjectDescription.Register(entity, type);
        }

        public void AddComponent(ComponentKey key, Type type)
        {
            lock (components)
            {
                // The same class under the same key is added once (the local mode runs the client's and the
                // server's schemas in one starter, and both register their shared holders).
                if (components.TryGetValue(key, out var added) && added.ComponentType == type)
                    return;
                if (added != null)
                    throw new InvalidOperationException("Component " + key + " is already added; use OverrideComponent.");
                components.Add(key, new ComponentInfo(key, type, null) { Provider = this });
            }
        }

        /// <summary>Puts another class in place of the component of that key (adds it when there is none).</summary>
        public void OverrideComponent(ComponentKey key, Type type)
        {
            lock (components)
                components[key] = new ComponentInfo(key, type, null) { Provider = this };
        }

        public bool TryGetComponentInfo(ComponentKey key, out ComponentInfo info)
        {
            lock (components)
                return components.TryGetValue(key, out info);
        }

        public void AddSchemaStarter(SchemaStarter schemaStarter)
        {
            schemas.Add(schemaStarter);
        }

        /// <summary>Adds the schema starters named by their types ("Type, Assembly"; ';'-separated, null: none).</summary>
        public void AddSchemaStarters(string typeNames)
        {
            foreach (var name in (typeNames ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                AddSchemaStarter((SchemaStarter)Activator.CreateInstance(Type.GetType(name.Trim(), true), this));
        }

        /// <summary>Runs BeforeStart, Start and AfterStart of every schema starter, creating the components between.</summary>
        public void Start()
        {
            schemas.ForEach(s => s.BeforeStart());
            if (DataFile != null)
                PriteTra.Data.SeedData.Describe(DataFile);
            PriteTra.Data.DataStore.CreateTables();
            if (DataFile != null)
                PriteTra.Server.Processing.ServerProcessor.InTransaction(() => PriteTra.Data.SeedData.Load(DataFile));
            schemas.ForEach(s => s.Start());
            // An abstract component stands for one that a later schema puts in its place (OverrideComponent).
            foreach (var info in Components().Where(i => !i.ComponentType.IsAbstract))
                _ = info.Component;
            foreach (var info in Components().Where(i => !i.ComponentType.IsAbstract))
                (info.Component as HolderBase)?.Start();
            schemas.ForEach(s => s.AfterStart());
            started = true;
        }

        /// <summary>Stops a started starter's holders and schemas (once: a holder is not stopped again before its next start).</summary>
        public void Stop()
        {
            if (!started)
                return;
            started = false;
            schemas.ForEach(s => s.BeforeStop());
            foreach (var info in Components().Where(i => i.IsCreated))
            {
                (info.Component as HolderBase)?.Stop();
                (info.Component as HolderBase)?.Unload();
            }
            schemas.ForEach(s => s.Stop());
        }

        /// <summary>The registered components whose class is or derives from the type.</summary>
        public IEnumerable<ComponentInfo> ComponentsOf(Type type)
        {
            return Components().Where(i => type.IsAssignableFrom(i.ComponentType));
        }

        private List<ComponentInfo> Components()
        {
            lock (components)
                return components.Values.ToList();
        }

        /// <summary>The handlers of the current starter that run the process.</summary>
        internal static List<BaseHandler> FindProcessHandlers(Process process)
        {
            return Find(h => h.GetProcessKeys(), process, process.Name);
        }

        /// <summary>The handlers of the current starter told about the process under any of the names.</summary>
        internal static List<BaseHandler> FindNotifyHandlers(Process process, params string[] names)
        {
            return Find(h => h.GetNotifyKeys(), process, names);
        }

        private static List<BaseHandler> Find(Func<BaseHandler, List<ProcessKey>> keys, Process process, params string[] names)
        {
            var starters = new[] { Scope, CurrentStarter }.Where(s => s != null);
            return starters.SelectMany(s => s.Components())
                .Where(i => typeof(BaseHandler).IsAssignableFrom(i.ComponentType) && !i.ComponentType.IsAbstract)
                .Where(i => !typeof(VCLib.Client.ClientModuleBase).IsAssignableFrom(i.ComponentType) || PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(i.Key)) // a client module only of the user's
                .Select(i => (BaseHandler)i.Component)
                .Where(h => keys(h).Any(k => names.Any(n => k.Matches(n, process.Object))))
                .ToList();
        }
    }

    public abstract class SchemaStarter
    {
        protected Starter starter;

        protected SchemaStarter(Starter starter)
        {
            this.starter = starter;
        }

        public abstract string Name { get; }

        public virtual void BeforeStart()
        {
        }

        public virtual void Start()
        {
        }

        public virtual void AfterStart()
        {
        }

        public virtual void BeforeStop()
        {
        }

        public virtual void Stop()
        {
        }
    }
}

namespace VCLib.Common
{
    using PriteTra.Common;

    /// <summary>A component of the starter: its key, class and instance (made, and loaded if a holder, when first asked for).</summary>
    public class ComponentInfo
    {
        private object component;

        internal ComponentInfo(ComponentKey key, Type type, object component)
        {
            Key = key;
            ComponentType = type;
            this.component = component;
        }

        public ComponentKey Key { get; }
        public Type ComponentType { get; }
        /// <summary>The starter the component is registered with.</summary>
        public IComponentProvider Provider { get; internal set; }
        public PriteTra.ExecutionState State { get; internal set; }

        /// <summary>A parameter of the component: the server setting "SCHEMA.Component.name" (null when not set).</summary>
        public string GetParameterValue(string name)
        {
            var settings = (Provider as Starter)?.Settings;
            return settings != null && settings.TryGetValue(Key + "." + name, out var value) ? value : null;
        }

        public int GetParameterValueInt(string name, int defaultValue)
        {
            return int.TryParse(GetParameterValue(name), out var value) ? value : defaultValue;
        }
        public T Get<T>() => (T)Component;
        public bool IsCreated => component != null;

        public object Component
        {
            get
            {
                if (component == null)
                {
                    lock (this)
                    {
                        if (component == null)
                        {
                            var made = Activator.CreateInstance(ComponentType);
                            if (made is HolderBase holder)
                                holder.CI = this;
                            (made as BaseHandler)?.Initialize(this);
                            if (made is HolderBase loaded)
                                loaded.Load();
                            component = made;
                        }
                    }
                }
                return component;
            }
        }

        /// <summary>Loads a holder again.</summary>
        public void Refresh()
        {
            if (component is HolderBase holder)
            {
                holder.Unload();
                holder.Load();
            }
        }
    }
}

namespace PriteTra
{
    /// <summary>Whether a started component works.</summary>
    public enum ExecutionState
    {
        Stopped,
        Work
    }
}
