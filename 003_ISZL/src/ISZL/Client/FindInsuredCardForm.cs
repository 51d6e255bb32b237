namespace ISZL.Client
{
	using PriteTra.Common.UI;

	/// <summary>
	/// Поиск застрахованного: выбранный застрахованный (его карточка открывается затем) - результат формы.
	/// </summary>
	public class FindInsuredCardForm : ObjectListFormBase
	{
		public FindInsuredCardForm() : base(new StandardListFormParameters { Caption = "Поиск застрахованного", Entity = "ISZL.INSURED" })
		{
		}

		protected override bool Selecting => true;
	}
}
