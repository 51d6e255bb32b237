namespace ISZL.Entities
{
    public partial class MKB_NAMED_RANGE
    {
        /// <summary>The entity's name (EntityName, as the client names it).</summary>
        public const string EntityName = "ISZL.MKB_NAMED_RANGE";
    }
}
