namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DIVISION_LINK_STRUCTURE_BED: связь отделения с профилем коек. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DivisionLinkStructureBedForm : AutoDataForm
	{
	}
}
