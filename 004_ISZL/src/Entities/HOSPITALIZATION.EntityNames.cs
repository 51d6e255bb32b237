namespace ISZL.Entities
{
    public partial class HOSPITALIZATION
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.HOSPITALIZATION";
        /// <summary>The entity's name (typeName, as the client names it).</summary>
        public const string typeName = "ISZL.HOSPITALIZATION";
    }
}
