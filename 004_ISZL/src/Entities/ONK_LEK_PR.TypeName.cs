namespace ISZL.Entities
{
    public partial class ONK_LEK_PR
    {
        /// <summary>The entity's name (the same as _Entity), as the client modules name the entity in their lists and
        /// process keys.</summary>
        public const string TypeName = _Entity;
    }
}
