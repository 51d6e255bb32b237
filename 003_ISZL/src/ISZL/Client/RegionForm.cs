namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.REGION: регион. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class RegionForm : AutoDataForm
	{
	}
}
