namespace ISZL.Entities
{
	/// <summary>The generated EntityFullName of the entity that the client uses (its full name, ISZL.V006_MEDICAL_TERMS).</summary>
	public partial class V006_MEDICAL_TERMS
	{
		public const string EntityFullName = _Entity;
	}
}
