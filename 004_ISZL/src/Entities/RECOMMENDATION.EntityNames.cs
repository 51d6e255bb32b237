namespace ISZL.Entities
{
    public partial class RECOMMENDATION
    {
        /// <summary>The entity's name (typeName, as the client names it).</summary>
        public const string typeName = "ISZL.RECOMMENDATION";
    }
}
