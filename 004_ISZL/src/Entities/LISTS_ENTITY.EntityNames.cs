namespace ISZL.Entities
{
    public partial class LISTS_ENTITY
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.LISTS_ENTITY";
    }
}
