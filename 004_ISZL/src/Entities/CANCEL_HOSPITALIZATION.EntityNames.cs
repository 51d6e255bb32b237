namespace ISZL.Entities
{
    public partial class CANCEL_HOSPITALIZATION
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.CANCEL_HOSPITALIZATION";
        /// <summary>The entity's name (typeName, as the client names it).</summary>
        public const string typeName = "ISZL.CANCEL_HOSPITALIZATION";
    }
}
