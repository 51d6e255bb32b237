// Stand-in for the platform (not in the repository): a query for values (not objects) over the store. It
// selects the objects as Query does, then gives one row per object with the values of Value (a lexem or a
// list of lexems; a link gives the linked object's key); with a Count in Value or a GroupBy, one row per
// group with the count of its objects.
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Expression;

namespace PriteTra.Common
{
    public partial class QueryValue
    {
        public QueryValue()
        {
        }

        public QueryValue(string entityName, ILexem condition)
        {
            EntityName = entityName;
            Condition = condition;
        }

        public string EntityName { get; set; }
        public ILexem Condition { get; set; }
        /// <summary>The value of each row: a lexem, or a list of lexems (LexemList, PathsList...) for the row's columns.</summary>
        public object Value { get; set; }
        /// <summary>At most this many rows (all when 0).</summary>
        public int Top { get; set; }
        /// <summary>The database's isolation level; the stand-in store reads its committed rows.</summary>
        public System.Data.IsolationLevel IsolationLevel { get; set; }
        public LexemList OrderBy { get; set; }
        public LexemList GroupBy { get; set; }

        public void AddLexemToOrderBy(ILexem lexem, bool descending = false)
        {
            var order = OrderBy as PriteTra.Common.OrderBy ?? new PriteTra.Common.OrderBy(OrderBy);
            order.Add(lexem, descending);
            OrderBy = order;
        }

        public void AddLexemToGroupBy(ILexem lexem)
        {
            if (GroupBy == null)
                GroupBy = new LexemList();
            GroupBy.Add(lexem);
        }

        /// <summary>The columns of a row: Value's lexems, nested lists flattened.</summary>
        internal List<ILexem> Columns()
        {
            var columns = new List<ILexem>();
            Flatten(Value, columns);
            return columns;
        }

        private static void Flatten(object value, List<ILexem> columns)
        {
            if (value is System.Collections.IEnumerable list && !(value is Criteria) && !(value is string))
                foreach (var item in list)
                    Flatten(item, columns);
            else if (value is ILexem lexem)
                columns.Add(lexem);
        }

        public QueryValueResult Run()
        {
            var query = new Query(EntityName, Condition) { OrderBy = OrderBy, IsolationLevel = IsolationLevel };
            var objects = query.Run();
            var columns = Columns();
            var result = new QueryValueResult();
            bool grouped = (GroupBy != null && GroupBy.Count > 0) || columns.Any(c => c is Count);
            if (grouped)
            {
                var groups = new List<KeyValuePair<string, List<BaseObject>>>();
                var index = new Dictionary<string, List<BaseObject>>();
                foreach (var o in objects)
                {
                    string key = GroupBy == null ? "" : string.Join("\u0001", GroupBy.Select(g => Convert.ToString(ValueOf(g, o))));
                    if (!index.TryGetValue(key, out var members))
                    {
                        index[key] = members = new List<BaseObject>();
                        groups.Add(new KeyValuePair<string, List<BaseObject>>(key, members));
                    }
                    members.Add(o);
                }
                // A count without grouping over no objects is still one row (0).
                if (groups.Count == 0 && (GroupBy == null || GroupBy.Count == 0))
                    groups.Add(new KeyValuePair<string, List<BaseObject>>("", new List<BaseObject>()));
                foreach (var g in groups)
                    result.Add(columns.Select(c => c is Count ? g.Value.Count : (g.Value.Count > 0 ? ValueOf(c, g.Value[0]) : null)).ToArray());
            }
            else
            {
                foreach (var o in objects)
                    result.Add(columns.Select(c => ValueOf(c, o)).ToArray());
            }
            if (Top > 0 && result.Count > Top)
                result.RemoveRange(Top, result.Count - Top);
            return result;
        }

        /// <summary>A column's plain value for an object; a linked object gives its key.</summary>
        internal static object ValueOf(ILexem lexem, BaseObject obj)
        {
            object value = Lexem.Values(lexem, obj).FirstOrDefault();
            if (value is PriteTra.Common.Fields.Field f)
                value = f.Value;
            return value is BaseObject bo ? bo.PrimaryKey : value;
        }

        public override string ToString() => EntityName + ": " + Value + (Condition != null ? " where " + Condition : "");
    }

    /// <summary>The rows of a QueryValue; [row, column] gives one value.</summary>
    public class QueryValueResult : List<object[]>
    {
        public object this[int row, int column] => this[row][column];
    }

    /// <summary>Reads a QueryValue's rows one by one, each turned into an item by a converter.</summary>
    public class QueryValueIterator : IDisposable
    {
        private readonly QueryValue queryValue;

        /// <summary>The flag concerns the real reader's transaction and is not used here.</summary>
        public QueryValueIterator(QueryValue queryValue, bool option)
        {
            this.queryValue = queryValue;
        }

        public IEnumerable<T> Iterate<T>(Func<object[], T> converter)
        {
            foreach (var row in queryValue.Run())
                yield return converter(row);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Runs a QueryValue and hands each row, with a data reader standing on it, to the body.</summary>
    public class QueryValueWrapper : IDisposable
    {
        private readonly QueryValue queryValue;
        private readonly Action<System.Data.IDataReader, object[]> body;

        public QueryValueWrapper(QueryValue queryValue, Action<System.Data.IDataReader, object[]> body)
        {
            this.queryValue = queryValue;
            this.body = body;
        }

        public void Run()
        {
            var rows = queryValue.Run();
            int width = Math.Max(queryValue.Columns().Count, 1);
            var table = new System.Data.DataTable();
            for (int i = 0; i < width; i++)
                table.Columns.Add("c" + i, typeof(object));
            foreach (var row in rows)
                table.Rows.Add(row.Select(v => v ?? (object)DBNull.Value).ToArray());
            using (var reader = table.CreateDataReader())
            {
                int n = 0;
                while (reader.Read())
                    body(reader, rows[n++]);
            }
        }

        public void Dispose()
        {
        }
    }
}
