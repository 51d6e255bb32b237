namespace ISZL.Entities
{
    public partial class VMP_REFERRAL
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.VMP_REFERRAL";
    }
}
