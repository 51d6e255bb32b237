namespace ISZL.Entities
{
    public partial class VIOLATIONS_GROUP_SETTING
    {
        /// <summary>The entity's name (ObjectName, as the client names it).</summary>
        public const string ObjectName = "ISZL.VIOLATIONS_GROUP_SETTING";
    }
}
