// Stand-in for the platform (not in the repository): the one in-memory store of the process, in place of
// the database. A table per entity name (the object's concrete entity), a row per primary key; a row maps
// attribute names to values, links kept as ObjectRef (entity and key). Child lists are not kept in rows:
// they are the rows of the child entity whose back link holds the owner's key.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriteTra.Data
{
    [Serializable]
    public sealed class ObjectRef
    {
        public ObjectRef(string entity, object key)
        {
            Entity = entity;
            Key = key;
        }

        public string Entity { get; }
        public object Key { get; }
        public override string ToString() => Entity + " " + Key;
    }

    public static class DataStore
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<string, Dictionary<object, Dictionary<string, object>>> tables =
            new Dictionary<string, Dictionary<object, Dictionary<string, object>>>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, long> counters = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A copy of the row, when the entity's table holds the key.</summary>
        public static bool TryGet(string entity, object key, out Dictionary<string, object> row)
        {
            row = null;
            lock (sync)
            {
                if (key == null || !tables.TryGetValue(entity, out var table) || !table.TryGetValue(key, out var stored))
                    return false;
                row = new Dictionary<string, object>(stored, StringComparer.OrdinalIgnoreCase);
                return true;
            }
        }

        /// <summary>Writes the values into the row: a new row replaces any old one, else they are merged into it.</summary>
        public static void Write(string entity, object key, IDictionary<string, object> values, bool replace)
        {
            lock (sync)
            {
                if (!tables.TryGetValue(entity, out var table))
                    tables.Add(entity, table = new Dictionary<object, Dictionary<string, object>>());
                if (replace || !table.TryGetValue(key, out var row))
                    table[key] = row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var v in values)
                    row[v.Key] = v.Value;
            }
        }

        public static bool Remove(string entity, object key)
        {
            lock (sync)
                return tables.TryGetValue(entity, out var table) && table.Remove(key);
        }

        public static List<object> Keys(string entity)
        {
            lock (sync)
                return tables.TryGetValue(entity, out var table) ? table.Keys.ToList() : new List<object>();
        }

        /// <summary>The next number of a counter named by entity and attribute, above every stored value of it.</summary>
        public static long NextNumber(string entity, string attribute)
        {
            lock (sync)
            {
                var name = entity + "." + attribute;
                counters.TryGetValue(name, out var last);
                if (tables.TryGetValue(entity, out var table))
                    foreach (var row in table.Values)
                        if (row.TryGetValue(attribute, out var v) && v != null && !(v is Guid) && long.TryParse(v.ToString(), out var n))
                            last = Math.Max(last, n);
                counters[name] = last + 1;
                return last + 1;
            }
        }
    }
}
