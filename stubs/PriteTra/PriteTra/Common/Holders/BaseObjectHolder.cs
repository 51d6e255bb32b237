// Stand-in for the platform (not in the repository): a holder of all objects of one entity (storedEntity)
// by a key the holder derives from each object; it loads again after each save or delete of the entity.
using System.Collections.Generic;
using PriteTra.Expression;
using VCLib.Common;

namespace PriteTra.Common.Holders
{
    public enum RefreshMode { Full, Incremental, FullReload = Full }

    public abstract class BaseObjectHolder<K, V> : CachedDataHolder<K, V> where V : BaseObject
    {
        protected string storedEntity;
        /// <summary>How the holder catches up after a change; the stand-in reloads in both modes.</summary>
        protected RefreshMode refreshMode = RefreshMode.Full;

        protected abstract K GetHashKey(V bo);

        protected virtual PathsCollection GetRequiredAttributes() => new PathsCollection();

        public override List<ProcessKey> GetNotifyKeys()
        {
            var keys = base.GetNotifyKeys();
            keys.Add(new ProcessKey("KERNEL_SAVE", storedEntity));
            keys.Add(new ProcessKey("KERNEL_DELETE", storedEntity));
            return keys;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            if (stage == NotifyStage.Successfully)
                CI.Refresh();
            base.Notify(stage, process, processOutput);
        }

        protected override void OnLoad(Dictionary<string, object> data)
        {
            base.OnLoad(data);
            var query = new Query(storedEntity) { ReturnAttributes = GetRequiredAttributes() };
            var table = new Dictionary<K, V>();
            foreach (V bo in query.Run())
                table[GetHashKey(bo)] = bo;
            SetInnerHashtable(data, table);
        }
    }
}
