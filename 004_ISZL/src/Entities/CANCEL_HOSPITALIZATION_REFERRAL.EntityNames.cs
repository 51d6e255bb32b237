namespace ISZL.Entities
{
    public partial class CANCEL_HOSPITALIZATION_REFERRAL
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.CANCEL_HOSPITALIZATION_REFERRAL";
    }
}
