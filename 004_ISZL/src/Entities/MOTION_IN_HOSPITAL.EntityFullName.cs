namespace ISZL.Entities
{
	/// <summary>The generated EntityFullName of the entity that the client uses (its full name, ISZL.MOTION_IN_HOSPITAL).</summary>
	public partial class MOTION_IN_HOSPITAL
	{
		public const string EntityFullName = _Entity;
	}
}
