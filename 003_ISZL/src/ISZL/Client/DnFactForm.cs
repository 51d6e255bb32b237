namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DN_FACT: факт диспансерного наблюдения. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DnFactForm : AutoDataForm
	{
	}
}
