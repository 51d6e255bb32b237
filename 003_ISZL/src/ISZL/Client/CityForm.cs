namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.CITY: населённый пункт. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class CityForm : AutoDataForm
	{
	}
}
