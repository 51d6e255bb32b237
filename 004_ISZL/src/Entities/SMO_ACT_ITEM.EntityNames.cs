namespace ISZL.Entities
{
    public partial class SMO_ACT_ITEM
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.SMO_ACT_ITEM";
    }
}
