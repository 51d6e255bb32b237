namespace ISZL.Entities
{
    public partial class SERVERS_LINK_LPU
    {
        /// <summary>The entity's name (ObjectName, as the client names it).</summary>
        public const string ObjectName = "ISZL.SERVERS_LINK_LPU";
    }
}
