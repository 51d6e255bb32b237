/*
 * Tracks a version stamp for each named cache, so callers can ask which caches changed since a
 * version they hold. A stamp is the current UTC tick count as hexadecimal text, kept per cache
 * name in the inherited innerHashtable under the base class's reader/writer lock. AddCache records
 * a cache and the entities it depends on. OnStart inverts that into an entity-to-caches map, and
 * Notify restamps the caches linked to an entity whose insert, update or delete completes.
 */
using PriteTra.Common;
using System.Collections.Generic;
using System;
using System.Threading;
using VCLib.Common;

namespace ISZL.Server
{
    /// <summary>
    /// Холдер версий
    /// </summary>
    public class VersionHolder : CachedDataHolder<string, string>
    {
        public static readonly ComponentKey Key = new ComponentKey("ISZL", "VersionHolder");

        /// <summary>
        /// Maps each cache name to the entity names it depends on; filled by AddCache.
        /// </summary>
        private SortedList<string, List<string>> cache_by_name = new SortedList<string, List<string>>();
        /// <summary>
        /// The inverse of cache_by_name, rebuilt in OnStart and cleared in OnStop. A cache added
        /// after OnStart is missing here until the next start.
        /// </summary>
        private SortedList<string, List<string>> cache_by_entity = new SortedList<string, List<string>>();

        public VersionHolder()
        {
            Description = "Холдер версий";
        }

        /// <summary>
        /// Список кэшей, которые нужно обновить с переданной версией
        /// </summary>
        /// <param name="curVersion">Полученная версия</param>
        /// <param name="newVersion">Новая версия</param>
        /// <returns>Список кэшей для обновления</returns>
        public bool GetCacheUpdateList(string curVersion, out string newVersion, out List<string> list)
        {
            AcquireReaderLock();
            try
            {
                list = new List<string>();
                // newVersion is always set to the current stamp, whatever the outcome, and
                // curVersion must not be null. X8 only sets a minimum width of eight hex digits;
                // current tick counts need more.
                newVersion = DateTime.UtcNow.Ticks.ToString("X8");
                // If the caller's version sorts after the current stamp as text, every registered
                // cache is returned.
                if (curVersion.CompareTo(newVersion) > 0)
                {
                    // если пришла версия большая, чем в кэше, то обновить все кэши
                    foreach (string cacheName in this.innerHashtable.Keys)
                        list.Add(cacheName);
                    return true;
                }
                // Otherwise a cache is listed when its stamp sorts after curVersion, and true
                // means the list is not empty. Example: with stamps 8D0000000000100 and
                // 8D0000000000300 and curVersion 8D0000000000200, only the second cache is listed.
                foreach (KeyValuePair<string, string> item in this.innerHashtable)
                {
                    if (item.Value.CompareTo(curVersion) > 0)
                        list.Add(item.Key);
                }
                if (list.Count > 0)
                    return true;
            }
            finally
            {
                ReleaseReaderLock();
            }
            return false;
        }

        /// <summary>
        /// Добавление кэша и его сущностей для отображения изменений в кэше
        /// </summary>
        /// <param name="cacheName">Имя кэша</param>
        /// <param name="entities">Список сущностей в кэше</param>
        public void AddCache(string cacheName, List<string> entities)
        {
            AcquireWriterLock();
            try
            {
                // SortedList.Add throws on a repeated cache name before the stamp is written, so
                // each cache can be added only once; its first stamp is the current time.
                this.cache_by_name.Add(cacheName, entities);
                this.innerHashtable.Add(cacheName, DateTime.UtcNow.Ticks.ToString("X8"));
            }
            finally
            {
                ReleaseWriterLock();
            }
        }

        public override void Notify(NotifyStage stage, VCLib.Common.Process process, ProcessOutput processOutput)
        {
            // Only completed processes whose object is a BaseObject restamp caches, and the entity
            // is matched by the object's DataName.
            if (stage == NotifyStage.Completed)
            {
                BaseObject bo = process.Object as BaseObject;
                if (bo != null)
                {
                    string entityName = bo.DataName;
                    AcquireReaderLock();
                    try
                    {
                        if (this.cache_by_entity.ContainsKey(entityName))
                        {
                            // The reader lock is raised to a writer lock only when the entity is
                            // mapped, and it is lowered again before the outer reader lock is
                            // released.
                            LockCookie lc = UpgradeToWriterLock();
                            try
                            {
                                // Each linked cache gets the current stamp whether or not it had
                                // one, so GetCacheUpdateList then reports it to callers holding an
                                // older version.
                                foreach (string cacheName in this.cache_by_entity[entityName])
                                {
                                    if (!this.innerHashtable.ContainsKey(cacheName))
                                        this.innerHashtable.Add(cacheName, DateTime.UtcNow.Ticks.ToString("X8"));
                                    else
                                        this.innerHashtable[cacheName] = DateTime.UtcNow.Ticks.ToString("X8");
                                }
                            }
                            finally
                            {
                                DowngradeFromWriterLock(ref lc);
                            }
                        }
                    }
                    finally
                    {
                        ReleaseReaderLock();
                    }
                }
            }
        }

        public override List<ProcessKey> GetNotifyKeys()
        {
            // For every entity of every cache, subscribes to KERNEL_INSERT, KERNEL_UPDATE and
            // KERNEL_DELETE; an entity shared by two caches adds its three keys twice.
            List<ProcessKey> keys = base.GetNotifyKeys();

            foreach (KeyValuePair<string, List<string>> item in this.cache_by_name)
            {
                foreach (string entityName in item.Value)
                {
                    keys.Add(new ProcessKey("KERNEL_INSERT", entityName));
                    keys.Add(new ProcessKey("KERNEL_UPDATE", entityName));
                    keys.Add(new ProcessKey("KERNEL_DELETE", entityName));
                }
            }

            return keys;
        }

        protected override void OnStart(Dictionary<string,object> data)
        {
            base.OnStart(data);

            // Заполняем кэш отображения сущность - кэш
            foreach (KeyValuePair<string, List<string>> item in this.cache_by_name)
            {
                foreach (string entityName in item.Value)
                {
                    List<string> cacheList;
                    if (!this.cache_by_entity.TryGetValue(entityName, out cacheList))
                    {
                        cacheList = new List<string>();
                        cacheList.Add(item.Key);
                        this.cache_by_entity.Add(entityName, cacheList);
                    }
                    else if (!cacheList.Contains(item.Key))
                        cacheList.Add(item.Key);
                }
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            // cache_by_name is kept, so OnStart can rebuild the inverse map from it.
            this.cache_by_entity.Clear();
        }
    }
}
