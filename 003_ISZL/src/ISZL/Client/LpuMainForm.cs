namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.F003_MO: медицинская организация (F003). Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class LpuMainForm : AutoDataForm
	{
	}
}
