namespace ISZL.Entities
{
    public partial class FREE_BEDS_INFORMATION
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.FREE_BEDS_INFORMATION";
    }
}
