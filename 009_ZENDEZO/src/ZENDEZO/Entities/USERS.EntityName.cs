namespace ZENDEZO.Entities
{
	/// <summary>The generated members of the call-centre user that the client uses.</summary>
	public abstract partial class USERS
	{
		public const string EntityName = _Entity;
	}
}
