namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.MO: медицинская организация. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class MoForm : AutoDataForm
	{
	}
}
