namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.OTHER_ORGANIZATION: прочая организация. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class OtherOrganizationForm : AutoDataForm
	{
	}
}
