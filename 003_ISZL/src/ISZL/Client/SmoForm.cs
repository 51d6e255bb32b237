namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.SMO: страховая медицинская организация. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class SmoForm : AutoDataForm
	{
	}
}
