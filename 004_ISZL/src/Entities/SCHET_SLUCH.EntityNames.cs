namespace ISZL.Entities
{
    public partial class SCHET_SLUCH
    {
        /// <summary>The entity's name (EntityName, as the client names it).</summary>
        public const string EntityName = "ISZL.SCHET_SLUCH";
    }
}
