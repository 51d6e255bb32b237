namespace ZENDEZO.Entities
{
    public partial class APPEAL_WAY
    {
        /// <summary>The entity's name (EntityName, as the client names it).</summary>
        public const string EntityName = "ZENDEZO.APPEAL_WAY";
    }
}
