namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.COUNTRY: страна. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class CountryForm : AutoDataForm
	{
	}
}
