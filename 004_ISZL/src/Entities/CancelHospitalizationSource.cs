namespace ISZL.Entities
{
	/// <summary>
	/// Кто отменил госпитализацию: значения CANCEL_HOSPITALIZATION.CANCEL_SOURCE (0..3, _CANCEL_SOURCE).
	/// Код нигде не сравнивает эти числа; они взяты по порядку, в котором форма отмены проверяет источники
	/// (СМО, ТФОМС, приёмное отделение, отделение стационара).
	/// </summary>
	public enum CancelHospitalizationSource
	{
		Smo = 0,
		TFoms = 1,
		InAdmissionDepartment = 2,
		InDepartment = 3
	}
}
