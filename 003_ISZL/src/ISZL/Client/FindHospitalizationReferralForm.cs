namespace ISZL.Client
{
	using PriteTra.Common.UI;

	/// <summary>
	/// Поиск направления на госпитализацию: выбранное направление - результат формы.
	/// </summary>
	public class FindHospitalizationReferralForm : ObjectListFormBase
	{
		public FindHospitalizationReferralForm() : base(new StandardListFormParameters { Caption = "Поиск направления на госпитализацию", Entity = "ISZL.HOSPITALIZATION_REFERRAL" })
		{
		}

		protected override bool Selecting => true;

		protected override bool OpensChosen => true;
	}
}
