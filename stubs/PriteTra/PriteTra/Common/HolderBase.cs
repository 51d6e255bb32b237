// Stand-in for the platform (not in the repository): holders, handlers that keep data in memory. The
// starter loads a holder when it creates it; CI.Refresh() unloads and loads it again.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VCLib.Common;

namespace PriteTra.Common
{
    public abstract class HolderBase : BaseHandler
    {
        private readonly ReaderWriterLockSlim rw = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        private ComponentInfo ci;

        public string Description { get; set; }
        public bool IsLoaded { get; private set; }

        /// <summary>The holder's entry in the starter (a standalone one for a holder made outside it).</summary>
        public ComponentInfo CI
        {
            get { return ci ?? (ci = new ComponentInfo(null, GetType(), this)); }
            internal set { ci = value; }
        }

        public void Load()
        {
            AcquireWriterLock();
            try
            {
                OnLoad(new Dictionary<string, object>());
                IsLoaded = true;
            }
            finally
            {
                ReleaseWriterLock();
            }
        }

        public void Unload()
        {
            AcquireWriterLock();
            try
            {
                OnUnload();
                IsLoaded = false;
            }
            finally
            {
                ReleaseWriterLock();
            }
        }

        protected virtual void OnLoad(Dictionary<string, object> data)
        {
        }

        protected virtual void OnUnload()
        {
        }

        /// <summary>Starts the holder's work once the server's components are made (CI.State becomes Work).</summary>
        public void Start()
        {
            OnStart(new Dictionary<string, object>());
            CI.State = PriteTra.ExecutionState.Work;
        }

        public void Stop()
        {
            CI.State = PriteTra.ExecutionState.Stopped;
            OnStop();
        }

        protected virtual void OnStart(Dictionary<string, object> data)
        {
        }

        protected virtual void OnStop()
        {
        }

        /// <summary>The components the holder uses.</summary>
        public virtual IList<ComponentKey> GetReferences() => new List<ComponentKey>();

        /// <summary>A server parameter (Starter.Settings) read as a flag; the default when it is not set.</summary>
        protected bool GetParameterValueBool(string name, bool defaultValue)
        {
            var settings = Starter.CurrentStarter?.Settings;
            return settings != null && settings.TryGetValue(name, out var text) && bool.TryParse(text, out var value) ? value : defaultValue;
        }

        protected void AcquireReaderLock() => rw.EnterReadLock();
        protected void ReleaseReaderLock() => rw.ExitReadLock();
        protected void AcquireWriterLock() => rw.EnterWriteLock();
        protected void ReleaseWriterLock() => rw.ExitWriteLock();

        /// <summary>Trades the reader lock this thread holds for the writer lock (not atomically).</summary>
        protected LockCookie UpgradeToWriterLock()
        {
            rw.ExitReadLock();
            rw.EnterWriteLock();
            return default(LockCookie);
        }

        /// <summary>Gives the writer lock back for the reader lock held before UpgradeToWriterLock.</summary>
        protected void DowngradeFromWriterLock(ref LockCookie cookie)
        {
            rw.EnterReadLock();
            rw.ExitWriteLock();
        }
    }

    /// <summary>A holder of a table of values by key, built by OnLoad and handed over with SetInnerHashtable.</summary>
    public abstract class CachedDataHolder<K, V> : HolderBase
    {
        protected Dictionary<K, V> innerHashtable = new Dictionary<K, V>();

        protected void SetInnerHashtable(Dictionary<string, object> data, Dictionary<K, V> table)
        {
            innerHashtable = table;
            data["innerHashtable"] = table;
        }

        protected void SetInnerHashtable(Dictionary<string, object> data, IDictionary<K, V> table)
        {
            SetInnerHashtable(data, table as Dictionary<K, V> ?? new Dictionary<K, V>(table));
        }

        public bool TryGetValue(K key, out V value)
        {
            if (!IsLoaded)
                Load();
            AcquireReaderLock();
            try
            {
                value = default(V);
                return innerHashtable != null && innerHashtable.TryGetValue(key, out value);
            }
            finally
            {
                ReleaseReaderLock();
            }
        }

        public List<V> GetValues()
        {
            if (!IsLoaded)
                Load();
            AcquireReaderLock();
            try
            {
                return innerHashtable == null ? new List<V>() : innerHashtable.Values.ToList();
            }
            finally
            {
                ReleaseReaderLock();
            }
        }
    }
}
