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
