namespace ISZL.Entities
{
	/// <summary>The generated EntityFullName of the entity that the client uses (its full name, ISZL.F003_MO).</summary>
	public partial class F003_MO
	{
		public const string EntityFullName = _Entity;
	}
}
