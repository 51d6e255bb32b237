// Stand-in for the platform (not in the repository): more of the expression path (appending a path to it).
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
