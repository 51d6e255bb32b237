namespace ISZL.Entities
{
    public partial class MOTION_IN_HOSPITAL
    {
        /// <summary>The entity's name (Name, as the client names it).</summary>
        public const string Name = "ISZL.MOTION_IN_HOSPITAL";
    }
}
