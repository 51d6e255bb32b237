namespace ISZL.Entities
{
    public partial class F003_MO
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.F003_MO";
    }
}
