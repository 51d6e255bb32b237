namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.BRANCH: филиал МО. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class BranchForm : AutoDataForm
	{
	}
}
