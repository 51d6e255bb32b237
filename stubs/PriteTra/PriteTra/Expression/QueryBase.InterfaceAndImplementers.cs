// Stand-in for the platform (not in the repository): what a query and the EXISTS criteria share (the entity
// they run over, their condition and how many objects they take), which the ISZL client sets through it.
using PriteTra.Common;

namespace PriteTra.Expression
{
    public interface QueryBase
    {
        string EntityName { get; set; }
        ILexem Condition { get; set; }
        /// <summary>How many objects are taken (0: all).</summary>
        int Top { get; set; }
    }

    public partial class CriterionExists : QueryBase
    {
        /// <summary>An EXISTS criterion takes every object (only whether one exists counts).</summary>
        int QueryBase.Top { get; set; }
    }

    public partial class CriterionChildExists : QueryBase
    {
        int QueryBase.Top { get; set; }
    }
}

namespace PriteTra.Common
{
    public partial class Query : PriteTra.Expression.QueryBase
    {
    }
}
