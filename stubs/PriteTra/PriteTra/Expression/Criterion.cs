// Stand-in for the platform (not in the repository): conditions of queries, evaluated on objects.
// A Criterion compares the values of its left side with those of its right side: it holds when any left
// value (a path crossing a child list has one per child) compares true with the right side. Objects
// compare by primary key, numbers by value whatever their type, text without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriteTra.Common;

namespace PriteTra.Expression
{
    public enum CriterionOperator
    {
        Equal,
        NotEqual,
        // The callers' numbers: (CriterionOperator)2 for "on or after", 4 for "on or before".
        GreaterOrEqual,
        Greater,
        LessOrEqual,
        Less,
        /// <summary>Text matching a pattern with % (any text) and _ (one character).</summary>
        Like,
        /// <summary>Equal to one of the right side's values.</summary>
        In,
        NotIn,
        /// <summary>Between the right side's two values, both included.</summary>
        Between,
        IsNull,
        IsNotNull,
        GreaterEqual = GreaterOrEqual,
        GreateOrEquals = GreaterOrEqual,
        MoreOrEquals = GreaterOrEqual,
        LessOrEquals = LessOrEqual,
        LessThan = Less,
        InList = In,
        Ge = GreaterOrEqual,
        Le = LessOrEqual,
        Lt = Less,
        EqualOp = Equal,
        LessOrEqualOp = LessOrEqual,
        GreaterOrEqualOp = GreaterOrEqual,
        IN = In,
        Unequal = NotEqual,
        NotEQ = NotEqual,
        /// <summary>"Is not": not equal (to null: has a value).</summary>
        isNot = NotEqual,
        OP_LIKE = Like,
        More = Greater,
        gt = Greater,
        OP_GT = Greater,
        lt = Less,
        OP_IS_NULL = IsNull,
        OP_IS_NOT_NULL = IsNotNull,
        GE = GreaterOrEqual,
        LE = LessOrEqual,
        LessEqual = LessOrEqual,
        LIKE = Like,
        BETWEEN = Between,
        coIn = In,
        foBetween = Between,
        foGreaterOrEqual = GreaterOrEqual,
        foLessOrEqual = LessOrEqual
    }

    public enum ConditionType { And, Or, Any = Or, OR = Or, ctOR = Or }

    public partial class Criterion : Lexem
    {
        public Criterion(ILexem left, ILexem right, CriterionOperator op = CriterionOperator.Equal)
        {
            Left = left;
            Right = right;
            Operator = op;
        }

        /// <summary>Equality, or with not the inequality, of the two sides.</summary>
        public Criterion(ILexem left, ILexem right, bool not)
            : this(left, right, not ? CriterionOperator.NotEqual : CriterionOperator.Equal)
        {
        }

        public ILexem Left { get; }
        public ILexem Right { get; }
        public CriterionOperator Operator { get; private set; }

        public override object Evaluate(object obj, object parameters)
        {
            var lefts = Values(Left, obj).ToList();
            // No right side (a criterion made with null, as the callers write it) is the null value.
            var rights = Right == null ? new List<object> { null } : Values(Right, obj).ToList();
            switch (Operator)
            {
                case CriterionOperator.NotEqual:
                    return !lefts.Any(l => rights.Any(r => Same(l, r)));
                case CriterionOperator.NotIn:
                    return !lefts.Any(l => rights.Any(r => Same(l, r)));
                case CriterionOperator.IsNull:
                    return lefts.All(l => l == null);
                case CriterionOperator.IsNotNull:
                    return lefts.Any(l => l != null);
                case CriterionOperator.Between:
                    return lefts.Any(l => l != null && Compare(l, rights[0]) >= 0 && Compare(l, rights[1]) <= 0);
                default:
                    return lefts.Any(l => rights.Any(r => Holds(l, r)));
            }
        }

        private bool Holds(object l, object r)
        {
            switch (Operator)
            {
                case CriterionOperator.Equal:
                case CriterionOperator.In:
                    return Same(l, r);
                case CriterionOperator.Like:
                    return l != null && r != null && Regex.IsMatch(l.ToString(),
                        "^" + Regex.Escape(r.ToString()).Replace("%", ".*").Replace("_", ".") + "$",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                default:
                    if (l == null || r == null)
                        return false;
                    int c = Compare(l, r);
                    switch (Operator)
                    {
                        case CriterionOperator.Less: return c < 0;
                        case CriterionOperator.LessOrEqual: return c <= 0;
                        case CriterionOperator.Greater: return c > 0;
                        case CriterionOperator.GreaterOrEqual: return c >= 0;
                        default: throw new NotSupportedException(Operator.ToString());
                    }
            }
        }

        internal static object Plain(object v)
        {
            if (v is BaseObject bo) v = bo.PrimaryKey;
            if (v is System.Enum) return Convert.ToDecimal(v);
            if (v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool) && !(v is char))
                return Convert.ToDecimal(v);
            return v;
        }

        internal static bool Same(object a, object b)
        {
            if (a is VCLib.Entities.ENTITIES entity && b is string name)
                return string.Equals(entity.FullName, name, StringComparison.OrdinalIgnoreCase); // an entity's row is the entity it names
            a = Plain(a);
            b = Plain(b);
            if (a is string sa && b is string sb)
                return string.Equals(sa, sb, StringComparison.OrdinalIgnoreCase);
            if (a is Guid && b is string)
                return a.ToString().Equals((string)b, StringComparison.OrdinalIgnoreCase);
            return Equals(a, b);
        }

        /// <summary>Orders values; null comes first.</summary>
        internal static int Compare(object a, object b)
        {
            a = Plain(a);
            b = Plain(b);
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            if (a is string sa && b is string sb)
                return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
            return Comparer.Default.Compare(a, b);
        }

        public override string ToString() => Left + " " + Operator + " " + Right;
    }

    public partial class Criteria : Lexem, IEnumerable<ILexem>
    {
        private readonly List<ILexem> items = new List<ILexem>();

        public Criteria()
            : this(ConditionType.And)
        {
        }

        public Criteria(ConditionType type)
        {
            Type = type;
        }

        /// <summary>All of the conditions (And).</summary>
        public Criteria(IEnumerable<ILexem> conditions)
            : this(ConditionType.And)
        {
            items.AddRange(conditions);
        }

        /// <summary>A copy of the other conditions (an And of them when null is given, none).</summary>
        public Criteria(Criteria source)
            : this(source?.Type ?? ConditionType.And)
        {
            if (source != null)
                items.AddRange(source.items);
        }

        public ConditionType Type { get; }
        public int Count => items.Count;

        public void Add(ILexem condition) => items.Add(condition);

        /// <summary>These conditions and the other one, as a new And.</summary>
        public Criteria And(ILexem condition)
        {
            var result = new Criteria();
            result.Add(this);
            if (condition != null)
                result.Add(condition);
            return result;
        }

        /// <summary>And: every condition holds (none given: true); Or: one does.</summary>
        public override object Evaluate(object obj, object parameters)
        {
            return Type == ConditionType.Or ? items.Any(i => IsTrue(i, obj)) : items.All(i => IsTrue(i, obj));
        }

        public IEnumerator<ILexem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
