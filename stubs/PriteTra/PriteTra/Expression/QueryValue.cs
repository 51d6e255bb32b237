// Stand-in for the platform (not in the repository): a query for values rather than objects. It selects the
// objects of EntityName that meet Condition (in the order given, at most Top) and gives one row per object
// with the values at the paths of Value (paths or a LexemList; a linked object as its key, BaseObject.SSObjectTypeID as the
// object's entity index, nothing as DBNull), or, for a Count value, one row holding the number of objects.
// QueryValueWrapper hands the rows one by one to a callback.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;

namespace PriteTra.Expression
{
    public class QueryValue
    {
        private readonly List<KeyValuePair<ILexem, bool>> orderBy = new List<KeyValuePair<ILexem, bool>>();

        public string EntityName { get; set; }
        public ILexem Condition { get; set; }
        /// <summary>What each row holds: a Count, or paths (a PathsList, a PathsCollection, one lexem).</summary>
        public object Value { get; set; }
        public int Top { get; set; }

        public void AddLexemToOrderBy(ILexem lexem, bool descending = false)
        {
            orderBy.Add(new KeyValuePair<ILexem, bool>(lexem, descending));
        }

        public QueryValueResult Run()
        {
            var query = new PriteTra.Common.Query(EntityName, Condition) { Top = Top };
            foreach (var o in orderBy)
                query.AddLexemToOrderBy(o.Key, o.Value);
            var objects = query.Run();
            var rows = new List<object[]>();
            if (Value is Count)
                rows.Add(new object[] { objects.Count });
            else
            {
                var paths = Value is IEnumerable<ILexem> list ? list.ToList() : new List<ILexem> { (ILexem)Value };
                foreach (var bo in objects)
                    rows.Add(paths.Select(p => ValueAt(bo, p)).ToArray());
            }
            return new QueryValueResult(rows);
        }

        private static object ValueAt(BaseObject bo, ILexem lexem)
        {
            var steps = Path.From(lexem).Steps;
            object value;
            if (steps.Count > 0 && Equals(steps[steps.Count - 1], BaseObject.SSObjectTypeID))
            {
                var owner = steps.Count == 1 ? bo : bo.GetAttribute(new Path(steps.Take(steps.Count - 1).ToArray())) as BaseObject;
                value = owner?.DataIndex;
            }
            else
                value = bo.GetAttribute(lexem);
            if (value is BaseObject linked)
                value = linked.PrimaryKey;
            return value ?? DBNull.Value;
        }
    }

    /// <summary>The rows of a query value.</summary>
    public class QueryValueResult : IEnumerable<object[]>
    {
        private readonly List<object[]> rows;

        public QueryValueResult(List<object[]> rows)
        {
            this.rows = rows;
        }

        public int Count => rows.Count;
        public object[] this[int row] => rows[row];
        public object this[int row, int column] => rows[row][column];

        public IEnumerator<object[]> GetEnumerator() => rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Runs a query value and calls the callback with each row.</summary>
    public class QueryValueWrapper : IDisposable
    {
        private readonly QueryValue queryValue;
        private readonly Action<QueryValueWrapper, object[]> body;

        public QueryValueWrapper(QueryValue queryValue, Action<QueryValueWrapper, object[]> body)
        {
            this.queryValue = queryValue;
            this.body = body;
        }

        public void Run()
        {
            foreach (var row in queryValue.Run())
                body(this, row);
        }

        public void Dispose()
        {
        }
    }
}

namespace PriteTra.Expression
{
    /// <summary>The number of objects, as the value of a QueryValue (an aggregate: no value for one object).</summary>
    public class Count : Lexem
    {
        public override object Evaluate(object obj, object parameters)
        {
            throw new NotSupportedException("Count is the value of a whole query.");
        }
    }
}
