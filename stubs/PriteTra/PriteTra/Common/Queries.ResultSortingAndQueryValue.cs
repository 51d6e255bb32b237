// Stand-in for the platform (not in the repository): more of the query and its result (a query whose result the
// client may keep, sorting a result by lexems), lists of paths from steps, and the documents a report gives.
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Expression;

namespace PriteTra.Common
{
    public partial class Query
    {
        /// <summary>The result may be kept and reused (dictionaries); the stand-in's store answers at once anyway.</summary>
        public bool Cacheable { get; set; }
    }

    public partial class QueryResult
    {
        /// <summary>Sorts the objects by the values of the lexems, the first lexem first.</summary>
        public void Sort(LexemList orderBy)
        {
            IOrderedEnumerable<BaseObject> ordered = null;
            foreach (var lexem in orderBy)
            {
                Func<BaseObject, object> key = o => Lexem.Values(lexem, o).FirstOrDefault();
                ordered = ordered == null ? this.OrderBy(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance);
            }
            if (ordered == null)
                return;
            var sorted = ordered.ToList();
            Clear();
            AddRange(sorted);
        }

        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                    return x == null ? (y == null ? 0 : -1) : 1;
                if (x is IComparable c && x.GetType() == y.GetType())
                    return c.CompareTo(y);
                return string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCulture);
            }
        }
    }
}

namespace PriteTra.Expression
{
    public partial class PathsList
    {
        /// <summary>A path of each step (or path).</summary>
        public PathsList(params ILexem[] steps) : base(steps.Select(s => s as Path ?? new Path(s)))
        {
        }
    }
}

namespace VCLib.Common.Collections
{
    /// <summary>A document a report made: its file name, its bytes and the printer it is meant for.</summary>
    public class ReportResult
    {
        public string FileName { get; set; }
        public byte[] Content { get; set; }
        public string Printer { get; set; }
    }

    /// <summary>The documents a report made (CREATE_DOCUMENT gives them under the process).</summary>
    public class ReportResults : List<ReportResult>
    {
    }
}

namespace PriteTra.Expression
{
    public partial class CriterionExists
    {
        /// <summary>Evaluates with the object as the outer query's object (for paths with OwnerQueryLevel 1).</summary>
        internal static T WithOuter<T>(object obj, Func<T> evaluate)
        {
            if (outer == null)
                outer = new List<object>();
            outer.Add(obj);
            try
            {
                return evaluate();
            }
            finally
            {
                outer.RemoveAt(outer.Count - 1);
            }
        }
    }
}

namespace PriteTra.Common
{
    /// <summary>A query for values used as an operand: the first value of its first row for the object compared
    /// (the outer object of its condition).</summary>
    public partial class QueryValue : ILexem
    {
        public object Evaluate(object obj, object parameters)
        {
            return CriterionExists.WithOuter(obj, () =>
            {
                var rows = Run();
                return rows.Count > 0 && rows[0].Length > 0 ? rows[0][0] : null;
            });
        }
    }
}
