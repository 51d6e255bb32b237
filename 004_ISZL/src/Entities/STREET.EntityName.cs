namespace ISZL.Entities
{
	/// <summary>The generated EntityName of the entity that the client uses (its full name, ISZL.STREET).</summary>
	public partial class STREET
	{
		public const string EntityName = _Entity;
	}
}
