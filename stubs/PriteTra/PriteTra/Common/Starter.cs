// Stand-in for the platform (not in the repository): the starter of a program. It registers the entity
// types, keeps the components by key (created, and holders loaded, when first needed), runs the schema
// starters' phases, and finds the handlers for Process.Run and for save/delete notifications. The last
// starter made is Starter.CurrentStarter.
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Description.Realization;
using VCLib.Common;

namespace PriteTra.Common
{
    public class Starter
    {
        private readonly Dictionary<ComponentKey, ComponentInfo> components = new Dictionary<ComponentKey, ComponentInfo>();
        private readonly List<SchemaStarter> schemas = new List<SchemaStarter>();

        /// <summary>A server-side starter by default; the client's (with the servers in-process) passes false.</summary>
        public Starter(bool isServerSide = true)
        {
            IsServerSide = isServerSide;
            CurrentStarter = this;
        }

        public static Starter CurrentStarter { get; private set; }
        public bool IsServerSide { get; }

        public void RegisterObjectType(string entity, Type type)
        {
            ObjectDescription.Register(entity, type);
        }

        public void AddComponent(ComponentKey key, Type type)
        {
            lock (components)
            {
                if (components.ContainsKey(key))
                    throw new InvalidOperationException("Component " + key + " is already added; use OverrideComponent.");
                components.Add(key, new ComponentInfo(key, type, null));
            }
        }

        /// <summary>Puts another class in place of the component of that key (adds it when there is none).</summary>
        public void OverrideComponent(ComponentKey key, Type type)
        {
            lock (components)
                components[key] = new ComponentInfo(key, type, null);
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

        /// <summary>Runs BeforeStart, Start and AfterStart of every schema starter, creating the components between.</summary>
        public void Start()
        {
            schemas.ForEach(s => s.BeforeStart());
            schemas.ForEach(s => s.Start());
            foreach (var info in Components())
                _ = info.Component;
            schemas.ForEach(s => s.AfterStart());
        }

        public void Stop()
        {
            schemas.ForEach(s => s.BeforeStop());
            foreach (var info in Components().Where(i => i.IsCreated))
                (info.Component as HolderBase)?.Unload();
            schemas.ForEach(s => s.Stop());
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
            var starter = CurrentStarter;
            if (starter == null)
                return new List<BaseHandler>();
            return starter.Components()
                .Where(i => typeof(BaseHandler).IsAssignableFrom(i.ComponentType))
                .Select(i => (BaseHandler)i.Component)
                .Where(h => keys(h).Any(k => names.Any(n => k.Matches(n, process.Object))))
                .ToList();
        }
    }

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
                            {
                                holder.CI = this;
                                holder.Load();
                            }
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
