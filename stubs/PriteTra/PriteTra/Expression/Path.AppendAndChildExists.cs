// Stand-in for the platform (not in the repository): more of the expression path (appending a path to it), and
// the constructors of the condition that a child exists.
namespace PriteTra.Expression
{
    public partial class Path
    {
        /// <summary>This path followed by the tail (copy: a new path; else this one grows).</summary>
        public Path Add(bool copy, ILexem tail)
        {
            var target = copy ? new Path(this) { OwnerQueryLevel = OwnerQueryLevel } : this;
            if (tail is Path p)
                target.steps.AddRange(p.steps);
            else
                target.steps.Add(tail);
            return target;
        }
    }
}

namespace PriteTra.Expression
{
    public partial class CriterionChildExists
    {
        public CriterionChildExists()
        {
        }

        /// <summary>Children of the entity along the path that meet the condition (null: any child).</summary>
        public CriterionChildExists(string entityName, ILexem path, ILexem condition)
        {
            EntityName = entityName;
            Path = path;
            Condition = condition;
        }
    }
}
