namespace ISZL.Entities
{
    public partial class PROPERTY_CUSTOM_FORM_BASE
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.PROPERTY_CUSTOM_FORM_BASE";
    }
}
