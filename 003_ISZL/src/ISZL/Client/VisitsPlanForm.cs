namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DIVISION_VISITS_PLAN: план посещений отделения. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class VisitsPlanForm : AutoDataForm
	{
	}
}
