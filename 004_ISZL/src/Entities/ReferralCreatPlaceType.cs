namespace ISZL.Entities
{
	/// <summary>
	/// Где создана запись: значения CreatePlace направлений и отмен (_CreatePlace: 0 "Другое",
	/// 1 "Страховая организация", 2 "МО").
	/// </summary>
	public enum ReferralCreatPlaceType
	{
		Other = 0,
		Smo = 1,
		Mo = 2
	}
}
