namespace ZENDEZO.Entities
{
    public partial class DEFAULT_APPEAL_TYPE_FEATURE
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ZENDEZO.DEFAULT_APPEAL_TYPE_FEATURE";
    }
}
