namespace ISZL.Entities
{
    public partial class SSZ_INFORM
    {
        /// <summary>The entity's name (EntityName, as the client names it).</summary>
        public const string EntityName = "ISZL.SSZ_INFORM";
    }
}
