namespace ISZL.Entities
{
	public partial class APPEAL_TO_CALL_CENTER
	{
		/// <summary>
		/// Сведения о заявителе как объект ISZL (с застрахованным, полисом и СМО)
		/// </summary>
		public PERSON_INFO_Z ISZLPersonInfoZ => PersonInfoZ as PERSON_INFO_Z;

		/// <summary>
		/// Сведения о лице, в интересах которого подано обращение, как объект ISZL
		/// </summary>
		public PERSON_INFO_IN ISZLPersonInfoIn => PersonInfoIn as PERSON_INFO_IN;
	}
}
