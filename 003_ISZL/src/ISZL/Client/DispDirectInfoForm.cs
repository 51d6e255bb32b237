namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DISP_DIRECT_INFO: информирование о профмероприятии. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DispDirectInfoForm : AutoDataForm
	{
	}
}
