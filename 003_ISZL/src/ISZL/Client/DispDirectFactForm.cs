namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DISP_DIRECT_FACT: факт проведения профмероприятия. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DispDirectFactForm : AutoDataForm
	{
	}
}
