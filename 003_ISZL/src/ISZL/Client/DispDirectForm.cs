namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DISP_DIRECT: направление на профмероприятие. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DispDirectForm : AutoDataForm
	{
	}
}
