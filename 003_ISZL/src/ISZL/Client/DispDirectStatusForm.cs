namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DISP_DIRECT_STATUS: статус профмероприятия. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DispDirectStatusForm : AutoDataForm
	{
	}
}
