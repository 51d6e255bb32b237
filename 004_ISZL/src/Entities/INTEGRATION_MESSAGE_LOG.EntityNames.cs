namespace ISZL.Entities
{
    public partial class INTEGRATION_MESSAGE_LOG
    {
        /// <summary>The entity's name (ObjectName, as the client names it).</summary>
        public const string ObjectName = "ISZL.INTEGRATION_MESSAGE_LOG";
    }
}
