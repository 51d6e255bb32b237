namespace ISZL.Client
{
	using PriteTra.Common.UI;

	/// <summary>
	/// Связи КСГ и схем лечения (V024): список связей, каждую можно открыть и изменить.
	/// </summary>
	public class KsgV024Form : ObjectListFormBase
	{
		public KsgV024Form() : base(new StandardListFormParameters { Caption = "Связи КСГ и схем лечения", Entity = "ISZL.KSG_V024_LINK" })
		{
		}
	}
}
