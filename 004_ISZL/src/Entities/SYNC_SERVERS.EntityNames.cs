namespace ISZL.Entities
{
    public partial class SYNC_SERVERS
    {
        /// <summary>The entity's name (ObjectName, as the client names it).</summary>
        public const string ObjectName = "ISZL.SYNC_SERVERS";
    }
}
