namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.MOTION_IN_HOSPITAL: движение пациента в стационаре. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class MotionInHospitalForm : AutoDataForm
	{
	}
}
