namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.PATIENT_CONTACT: контакт с пациентом. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class PatientContactForm : AutoDataForm
	{
	}
}
