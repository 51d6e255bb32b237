namespace ISZL.Entities
{
	/// <summary>The generated EntityFullName of the entity that the client uses (its full name, ISZL.V014_MEDICAL_FORM).</summary>
	public partial class V014_MEDICAL_FORM
	{
		public const string EntityFullName = _Entity;
	}
}
