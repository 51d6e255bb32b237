/*
 * Search list over ISZL.HOSPITALIZATION: its Choose button opens the selected hospitalization in
 * the form's context, then returns it as the form's Result.
 */
namespace ISZL.Client
{
	using PriteTra.Common.UI;

	/// <summary>
	/// Поиск госпитализации: выбранная госпитализация - результат формы.
	/// </summary>
	public class FindHospitalizationForm : ObjectListFormBase
	{
		public FindHospitalizationForm() : base(new StandardListFormParameters { Caption = "Поиск госпитализации", Entity = "ISZL.HOSPITALIZATION" })
		{
		}

		protected override bool Selecting => true;

		protected override bool OpensChosen => true;
	}
}
