namespace ISZL.Entities
{
    public partial class V002_PROFILE
    {
        /// <summary>The entity's name (typeName, as the client names it).</summary>
        public const string typeName = "ISZL.V002_PROFILE";
    }
}
