namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DIVISION: отделение МО. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DivisionForm : AutoDataForm
	{
	}
}
