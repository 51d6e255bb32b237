// Stand-in for the platform (not in the repository): the objects a query found, in order; and the sort
// keys of a query with their directions.
using System.Collections.Generic;
using PriteTra.Expression;

namespace PriteTra.Common
{
    public partial class QueryResult : List<BaseObject>
    {
        public QueryResult(IEnumerable<BaseObject> objects)
            : base(objects)
        {
        }

        /// <summary>The objects as the entity class they are of.</summary>
        public List<T> ToList<T>() where T : BaseObject
        {
            return ConvertAll(o => (T)o);
        }
    }

    public class OrderBy : LexemList
    {
        private readonly List<bool> descending = new List<bool>();

        public OrderBy(ILexem lexem, bool descending)
        {
            Add(lexem, descending);
        }

        /// <summary>The keys of a plain list, ascending.</summary>
        internal OrderBy(LexemList keys)
        {
            if (keys != null)
                foreach (var k in keys)
                    Add(k, false);
        }

        public OrderBy Add(ILexem lexem, bool descending)
        {
            base.Add(lexem);
            this.descending.Add(descending);
            return this;
        }

        public bool IsDescending(int index) => index < descending.Count && descending[index];
    }
}
