namespace ISZL.Entities
{
    public partial class BRANCH
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.BRANCH";
    }
}
