// Stand-in for the platform (not in the repository): a child list, the objects of another entity whose
// link points back to the owner (see ObjectDescription for how the child entity is found). The store
// keeps only the children's back links; objects added here are saved when the owner is saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common.Fields;
using PriteTra.Description.Realization;
using PriteTra.Expression;

namespace PriteTra.Common.Collections
{
    public partial class ChildList : Field, IEnumerable
    {
        private readonly List<BaseObject> added = new List<BaseObject>();

        internal override bool IsStored => false;
        protected override object ToStored(object held) => null;
        protected override object Read(object stored) => this;

        public int Count => Items().Count;
        public BaseObject this[int index] => Items()[index];

        public void Add(BaseObject child)
        {
            child.Fields[BackLink.BackLinkName].Value = Owner;
            if (!added.Contains(child))
                added.Add(child);
            sorted = null;
        }

        public IEnumerator GetEnumerator() => Items().GetEnumerator();

        /// <summary>A new child of the list's entity, in the owner's apartment, added to the list.</summary>
        public BaseObject AddNewChild()
        {
            var child = Owner.Apartment.GetInstance(BackLink.LinkedDescription.Name, true);
            Add(child);
            return child;
        }

        /// <summary>Drops a child added to the list, or deletes a stored one (and drops its added copy).</summary>
        public void Remove(BaseObject child)
        {
            if (!added.Remove(child) && !child.IsNew)
            {
                added.RemoveAll(child.EqualsTo);
                child.Delete();
            }
            sorted = null;
        }

        /// <summary>Deletes the stored children and drops the added ones.</summary>
        public void RemoveAll()
        {
            foreach (var child in Items().Where(c => !c.IsNew))
                child.Delete();
            added.Clear();
            sorted = null;
        }

        /// <summary>Orders the children by the paths' values (ascending where the flag is true) until the list changes.</summary>
        public void Sort(PathsList paths, bool[] ascending)
        {
            IOrderedEnumerable<BaseObject> ordered = null;
            for (int i = 0; i < paths.Count; i++)
            {
                var path = paths[i];
                var asc = ascending == null || i >= ascending.Length || ascending[i];
                Func<BaseObject, object> key = o => o.GetAttribute(path);
                ordered = ordered == null
                    ? (asc ? Items().OrderBy(key, Comparer<object>.Default) : Items().OrderByDescending(key, Comparer<object>.Default))
                    : (asc ? ordered.ThenBy(key, Comparer<object>.Default) : ordered.ThenByDescending(key, Comparer<object>.Default));
            }
            sorted = ordered?.ToList();
        }

        private List<BaseObject> sorted;

        private AttributeDescription BackLink
        {
            get
            {
                var d = (AttributeDescription)Description;
                return d.LinkedDescription == null ? null : d;
            }
        }

        internal List<BaseObject> Items()
        {
            if (sorted != null)
                return sorted;
            var d = BackLink;
            var items = new List<BaseObject>();
            var key = Owner.PrimaryKey;
            if (!Owner.IsNew && key != null)
                items.AddRange(Query.Select((ObjectDescription)d.LinkedDescription, Owner.Apartment,
                    c => d.BackLinkNames.Any(n => Equals(((ObjectField)c.Fields[n]).LinkedKey, key))));
            // An added child already stored (by its form, from a copy of the owner) is listed once, as stored.
            items.AddRange(added.Where(a => !items.Any(a.EqualsTo)));
            return items;
        }

        internal void SaveAdded()
        {
            foreach (var child in added.ToList())
                child.Save();
            added.Clear();
        }
    }
}
