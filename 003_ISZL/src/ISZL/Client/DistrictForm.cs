namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DISTRICT: округ (участок) города. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DistrictForm : AutoDataForm
	{
	}
}
