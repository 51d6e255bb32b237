// Stand-in for the platform (not in the repository): the "a child meets the condition" criterion, made whole.
namespace PriteTra.Expression
{
    public partial class CriterionChildExists
    {
        public CriterionChildExists()
        {
        }

        /// <summary>True when a child of the entity in the collection at the path meets the condition (null: any
        /// child).</summary>
        public CriterionChildExists(string entityName, ILexem path, ILexem condition)
        {
            EntityName = entityName;
            Path = path;
            Condition = condition;
        }
    }
}
