// Stand-in for the platform (not in the repository): a query over the store. It reads the rows of the
// entity and of every registered entity deriving from it, as objects of one new apartment (their fields
// load when read, so ReturnAttributes need not be fetched ahead), keeps those meeting the condition, and
// orders and cuts them. It lives in PriteTra.Common, as PriteTra.Expression.Query is a namespace the files import.
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Expression;
using PriteTra.Data;
using PriteTra.Description.Realization;

namespace PriteTra.Common
{
    public partial class Query
    {
        private PathsCollection returnAttributes = new PathsCollection();

        public Query(string entityName)
            : this(entityName, null)
        {
        }

        public Query(string entityName, ILexem condition)
        {
            EntityName = entityName;
            Condition = condition;
        }

        public string EntityName { get; set; }
        public ILexem Condition { get; set; }
        /// <summary>The database's isolation level; the stand-in store reads its committed rows.</summary>
        public System.Data.IsolationLevel IsolationLevel { get; set; }
        /// <summary>At most this many objects (all when 0).</summary>
        public int Top { get; set; }
        /// <summary>The sort keys, ascending unless given as a PriteTra.Common.OrderBy with directions.</summary>
        public LexemList OrderBy { get; set; }

        public PathsCollection ReturnAttributes
        {
            get { return returnAttributes; }
            set { returnAttributes = value ?? new PathsCollection(); }
        }

        /// <summary>The database's table hints; the stand-in store has no use for them.</summary>
        public VCLib.Expressions.Queries.HintsEnum? Hints { get; private set; }
        public void SetHints(VCLib.Expressions.Queries.HintsEnum hints) => Hints = hints;

        /// <summary>Whether the database reads through a temporary table; the stand-in store reads its table directly.</summary>
        public bool TempTableMode { get; set; }

        /// <summary>One flag per OrderBy entry: true sorts that entry descending.</summary>
        public System.Collections.ArrayList OrderByDescending { get; set; }

        private bool IsDescending(int index) => OrderByDescending != null && index < OrderByDescending.Count && System.Convert.ToBoolean(OrderByDescending[index]);

        public void AddLexemToOrderBy(ILexem lexem, bool descending = false)
        {
            var order = OrderBy as PriteTra.Common.OrderBy ?? new PriteTra.Common.OrderBy(OrderBy);
            order.Add(lexem, descending);
            OrderBy = order;
        }

        public QueryResult Run()
        {
            var found = Select(ObjectDescription.Get(EntityName), new Apartment(), o => IsTrue(Condition, o));
            if (OrderBy != null && OrderBy.Count > 0)
            {
                var order = OrderBy as PriteTra.Common.OrderBy;
                found.Sort((a, b) =>
                {
                    for (int i = 0; i < OrderBy.Count; i++)
                    {
                        int c = Criterion.Compare(Lexem.Values(OrderBy[i], a).FirstOrDefault(), Lexem.Values(OrderBy[i], b).FirstOrDefault());
                        if (c != 0)
                            return (order != null && order.IsDescending(i)) || IsDescending(i) ? -c : c;
                    }
                    return 0;
                });
            }
            return new QueryResult(Top > 0 ? found.Take(Top) : found);
        }

        /// <summary>The stored objects of the entity and its descendants, in the apartment, that pass the filter.</summary>
        internal static List<BaseObject> Select(ObjectDescription od, Apartment apartment, Func<BaseObject, bool> filter)
        {
            var found = new List<BaseObject>();
            foreach (var d in od.WithDescendants())
                foreach (var row in DataStore.Rows(d.Name))
                {
                    var o = apartment.GetStored(d, row.Key, row.Value);
                    if (filter(o))
                        found.Add(o);
                }
            return found;
        }

        private static bool IsTrue(ILexem condition, BaseObject obj) => Lexem.IsTrue(condition, obj);
    }
}
