namespace ISZL.Entities
{
	/// <summary>The generated EntityFullName of the entity that the client uses (its full name, ISZL.F002_SMO).</summary>
	public partial class F002_SMO
	{
		public const string EntityFullName = _Entity;
	}
}
