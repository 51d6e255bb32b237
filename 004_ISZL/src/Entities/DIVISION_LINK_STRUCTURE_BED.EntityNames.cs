namespace ISZL.Entities
{
    public partial class DIVISION_LINK_STRUCTURE_BED
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.DIVISION_LINK_STRUCTURE_BED";
    }
}
