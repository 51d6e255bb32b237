// Stand-in for the platform (not in the repository): a unit of work in which each stored object exists
// once. GetInstance(entity, isNew) makes a new object (an abstract entity becomes its registered concrete
// descendant) with its key and, when isNew, its defaults (Initialize). GetInstance(entity, key) gives the
// apartment's object for a key, its fields loaded from the store when first read; a key that is not stored
// gives an object that is not new and whose fields are empty (Fetch on it fails).
using System;
using System.Collections.Generic;
using PriteTra.Data;
using PriteTra.Description.Realization;

namespace PriteTra.Common
{
    public class Apartment
    {
        private readonly Dictionary<string, BaseObject> objects = new Dictionary<string, BaseObject>(StringComparer.OrdinalIgnoreCase);

        public BaseObject GetInstance(string entity, bool createNew)
        {
            var bo = BaseObject.Create(ObjectDescription.Get(entity), this, null);
            bo.InitializeNew(createNew);
            return bo;
        }

        /// <summary>A new object of the entity.</summary>
        public BaseObject GetInstance(string entity)
        {
            return GetInstance(entity, true);
        }

        public BaseObject GetInstance(PriteTra.Description.IObjectDescription od, bool isNew)
        {
            return GetInstance(od.Name, isNew);
        }

        public BaseObject GetInstance(string entity, object primaryKey)
        {
            if (primaryKey == null)
                throw new ArgumentNullException(nameof(primaryKey));
            var od = ObjectDescription.Get(entity);
            var key = od.NormalizeKey(primaryKey);
            foreach (var d in od.WithDescendants())
                if (objects.TryGetValue(Id(d.Name, key), out var known))
                    return known;
            Dictionary<string, object> row = null;
            var stored = Locate(od, key, out row) ?? od.Concrete;
            return GetStored(stored, key, row);
        }

        /// <summary>The apartment's object for a key the entity's table holds, loading its fields from the row.</summary>
        internal BaseObject GetStored(ObjectDescription stored, object key, Dictionary<string, object> row)
        {
            if (objects.TryGetValue(Id(stored.Name, key), out var bo))
                return bo;
            bo = BaseObject.Create(stored, this, key);
            bo.SetRecord(row);
            objects[Id(stored.Name, key)] = bo;
            return bo;
        }

        /// <summary>The entity (the given one or a descendant) under which the store holds the key, and its row.</summary>
        internal static ObjectDescription Locate(ObjectDescription od, object key) => Locate(od, key, out _);

        private static ObjectDescription Locate(ObjectDescription od, object key, out Dictionary<string, object> row)
        {
            row = null;
            foreach (var d in od.WithDescendants())
                if (DataStore.TryGet(d.Name, key, out row))
                    return d;
            return null;
        }

        internal void Register(BaseObject bo)
        {
            objects[Id(bo.DataName, bo.PrimaryKey)] = bo;
        }

        private static string Id(string entity, object key) => entity + "|" + key;
    }
}
