namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.RAJON: район. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class RajonForm : AutoDataForm
	{
	}
}
