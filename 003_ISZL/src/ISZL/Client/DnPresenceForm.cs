namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DN_PRESENCE: явка на диспансерное наблюдение. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DnPresenceForm : AutoDataForm
	{
	}
}
