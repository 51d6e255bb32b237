namespace ISZL.Entities
{
    public partial class INSURED
    {
        /// <summary>The entity's name (EntityName, as the client names it).</summary>
        public const string EntityName = "ISZL.INSURED";
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.INSURED";
    }
}
