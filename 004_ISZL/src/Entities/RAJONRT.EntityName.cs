namespace ISZL.Entities
{
	/// <summary>The generated EntityName of the entity that the client uses (its full name, ISZL.RAJONRT).</summary>
	public partial class RAJONRT
	{
		public const string EntityName = _Entity;
	}
}
