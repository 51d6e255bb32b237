namespace ISZL.Entities
{
    public partial class CUSTOM_FORM_BASE
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.CUSTOM_FORM_BASE";
    }
}
