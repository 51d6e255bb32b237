namespace ISZL.Entities
{
    public partial class MO_ATTACHMENT
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.MO_ATTACHMENT";
    }
}
