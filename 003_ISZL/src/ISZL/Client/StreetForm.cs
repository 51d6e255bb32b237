namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.STREET: улица. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class StreetForm : AutoDataForm
	{
	}
}
