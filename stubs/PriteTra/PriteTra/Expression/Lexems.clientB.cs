// Stand-in for the platform (not in the repository): more of the expression lexems the ISZL client calls:
// criteria comparing with a plain value (it becomes a constant), a path from its steps (and a step taken as a
// path), and an object operand naming its alias.
using System.Linq;

namespace PriteTra.Expression
{
    public partial class Criterion
    {
        /// <summary>The left side compared with a plain value (a constant operand).</summary>
        public Criterion(ILexem left, object value, CriterionOperator op = CriterionOperator.Equal)
            : this(left, value as ILexem ?? new ConstOperand(value), op)
        {
        }

        /// <summary>Equality, or with not the inequality, of the left side and a plain value.</summary>
        public Criterion(ILexem left, object value, bool not)
            : this(left, value as ILexem ?? new ConstOperand(value), not)
        {
        }
    }

    public partial class Path
    {
        /// <summary>The path through the steps.</summary>
        public static Path From(params ILexem[] steps) => steps.Length == 1 ? From(steps[0]) : new Path(steps);

        /// <summary>A step is the path of that one step.</summary>
        public static implicit operator Path(Step step) => step == null ? null : new Path(step);
    }

    public partial class BaseObjectOperand
    {
        /// <summary>The object of the entity with the key, under an alias of the query (not used here).</summary>
        public BaseObjectOperand(string entity, object primaryKey, object alias) : this(entity, primaryKey) { }
    }
}

namespace PriteTra.Expression
{
    public partial class Criterion
    {
        /// <summary>The criterion is negated: setting it turns the operator into its opposite.</summary>
        public bool Not
        {
            get { return not; }
            set
            {
                if (value != not)
                    Operator = Opposite(Operator);
                not = value;
            }
        }

        private bool not;

        private static CriterionOperator Opposite(CriterionOperator op)
        {
            switch (op)
            {
                case CriterionOperator.Equal: return CriterionOperator.NotEqual;
                case CriterionOperator.NotEqual: return CriterionOperator.Equal;
                case CriterionOperator.In: return CriterionOperator.NotIn;
                case CriterionOperator.NotIn: return CriterionOperator.In;
                case CriterionOperator.Less: return CriterionOperator.GreaterOrEqual;
                case CriterionOperator.GreaterOrEqual: return CriterionOperator.Less;
                case CriterionOperator.Greater: return CriterionOperator.LessOrEqual;
                case CriterionOperator.LessOrEqual: return CriterionOperator.Greater;
                case CriterionOperator.IsNull: return CriterionOperator.IsNotNull;
                case CriterionOperator.IsNotNull: return CriterionOperator.IsNull;
                default: throw new System.NotSupportedException("The stand-in cannot negate " + op + ".");
            }
        }
    }
}

namespace PriteTra.Expression
{
    public partial class Criteria
    {
        /// <summary>
        /// Adds the equality of the path through the steps (all the arguments but the last) and the value (the
        /// last argument: an object, a lexem or a plain value).
        /// </summary>
        public void Add(ILexem first, object second, params object[] more)
        {
            var all = new System.Collections.Generic.List<object> { first, second };
            all.AddRange(more);
            var value = all[all.Count - 1];
            var steps = all.Take(all.Count - 1).Cast<ILexem>().ToArray();
            ILexem right = value as ILexem
                ?? (value is PriteTra.Common.BaseObject bo ? new BaseObjectOperand(bo) : new ConstOperand(value));
            Add(new Criterion(steps.Length == 1 ? steps[0] : new Path(steps), right));
        }
    }
}

namespace PriteTra.Expression
{
    public enum TreeQueryType { Descendants, Ancestors }

    /// <summary>
    /// Holds when the object at the path is one of the tree entity's objects meeting the condition or, by
    /// the query type, one of their descendants (or ancestors) along the entity's ParentID.
    /// </summary>
    public class TreeQuery : Lexem
    {
        private const string ParentAttribute = "ParentID";

        public TreeQuery(string entityName, TreeQueryType type, ILexem path, ILexem condition, int fromLevel, int toLevel)
        {
            EntityName = entityName;
            Type = type;
            Path = path;
            Condition = condition;
        }

        public string EntityName { get; }
        public TreeQueryType Type { get; }
        public ILexem Path { get; }
        public ILexem Condition { get; }

        public override object Evaluate(object obj, object parameters)
        {
            var target = PriteTra.Expression.Path.From(Path).Evaluate(obj, parameters);
            var targetKey = target is PriteTra.Common.BaseObject bo ? bo.PrimaryKey : target;
            if (targetKey == null)
                return false;
            var all = new PriteTra.Common.Query(EntityName).Run().Cast<PriteTra.Common.BaseObject>().ToList();
            var byKey = all.Where(o => o.PrimaryKey != null).GroupBy(o => o.PrimaryKey).ToDictionary(g => g.Key, g => g.First());
            var start = new System.Collections.Generic.HashSet<object>(
                (Condition == null ? new PriteTra.Common.Query(EntityName) : new PriteTra.Common.Query(EntityName, Condition)).Run()
                    .Cast<PriteTra.Common.BaseObject>().Select(o => o.PrimaryKey));
            if (!byKey.TryGetValue(targetKey, out var current))
                return start.Contains(targetKey);
            if (Type == TreeQueryType.Descendants)
            {
                // The target or one of its ancestors is a start object.
                for (int guard = 0; current != null && guard < 1000; guard++)
                {
                    if (start.Contains(current.PrimaryKey))
                        return true;
                    var parentKey = ParentKey(current);
                    current = parentKey != null && byKey.TryGetValue(parentKey, out var parent) ? parent : null;
                }
                return false;
            }
            // Ancestors: a start object lies below the target.
            foreach (var key in start)
            {
                byKey.TryGetValue(key, out var node);
                for (int guard = 0; node != null && guard < 1000; guard++)
                {
                    if (Equals(node.PrimaryKey, targetKey))
                        return true;
                    var parentKey = ParentKey(node);
                    node = parentKey != null && byKey.TryGetValue(parentKey, out var parent) ? parent : null;
                }
            }
            return false;
        }

        private static object ParentKey(PriteTra.Common.BaseObject obj)
        {
            if (obj.Description.GetAttribute(ParentAttribute) == null)
                return null;
            var parent = obj.GetAttribute(new StepString(ParentAttribute));
            return parent is PriteTra.Common.BaseObject p ? p.PrimaryKey : parent;
        }
    }
}
