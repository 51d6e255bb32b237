namespace ISZL.Entities
{
    public partial class V020_STRUCTURE_BED
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.V020_STRUCTURE_BED";
    }
}
