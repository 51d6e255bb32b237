namespace ISZL.Entities
{
    public partial class AMOUNT_BED
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.AMOUNT_BED";
        /// <summary>The entity's name (typeName, as the client names it).</summary>
        public const string typeName = "ISZL.AMOUNT_BED";
    }
}
