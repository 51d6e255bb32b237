namespace ISZL.Entities
{
    public partial class RECOMMENDATION
    {
        /// <summary>The entity's name (typeName, as the client names it).</summary>
        public const string typeName = "ISZL.RECOMMENDATION";
        /// <summary>The entity's name, as the client names it (BR_CODE: the client makes new objects of the entity by it).</summary>
        public const string BR_CODE = "ISZL.RECOMMENDATION";
    }
}
