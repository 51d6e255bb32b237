namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DN_INFO: информирование по диспансерному наблюдению. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DnInfoForm : AutoDataForm
	{
	}
}
