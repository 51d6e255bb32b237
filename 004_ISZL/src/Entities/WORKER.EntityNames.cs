namespace ISZL.Entities
{
    public partial class WORKER
    {
        /// <summary>The entity's name (EntityName, as the client names it).</summary>
        public const string EntityName = "ISZL.WORKER";
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.WORKER";
    }
}
