namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.ONK_CANCREGISTER: запись канцер-регистра. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class OnkCancregisterForm : AutoDataForm
	{
	}
}
