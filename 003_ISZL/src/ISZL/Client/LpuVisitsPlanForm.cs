namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.LPU_VISITS_PLAN: план посещений МО. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class LpuVisitsPlanForm : AutoDataForm
	{
	}
}
