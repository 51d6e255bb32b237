namespace ZENDEZO.Entities
{
	/// <summary>
	/// The generated members of an appeal's status row that the client uses. A row's Status is the appeal's Status
	/// when the row was written (AppealSaveHolder copies it), so the numbers are the appeal's
	/// (APPEAL_TO_CALL_CENTER.StatusAppealToCallCenter) where the names are the same.
	/// </summary>
	public partial class APPEAL_STATUSES
	{
		public const string EntityName = _Entity;

		/// <summary>
		/// Derived:
		/// - OnSecondLevelTfoms = 2, OnShippingTfomsSmo = 3, Foronsideration = 9, OnThirdLevelTfoms = 10, Transfered = 6
		///   (Transfer): as the appeal's statuses of those names.
		/// - ToBeReworked = 11: returned for revision (README; MoveAppealBackProcessHandler sets 11).
		/// - WorkInSmo = 13: "in work" (Enums.APPEAL_STATUS.PROCESSED), for the SMO.
		/// - TransferredToAnotherDepartment = 2, ReferredToSmo = 3: the hand-offs of a redirect
		///   (AppealStatusStatusByRedirectType: 0, to the fund's other level, gives 2; to the SMO, 3). A pick
		///   consistent with the callers, which only OR them with Transfered and Foronsideration.
		/// </summary>
		public enum StatusAppealStatuses
		{
			OnSecondLevelTfoms = _Status._2,
			TransferredToAnotherDepartment = _Status._2,
			OnShippingTfomsSmo = _Status._3,
			ReferredToSmo = _Status._3,
			Transfered = _Status._6,
			Foronsideration = _Status._9,
			OnThirdLevelTfoms = _Status._10,
			ToBeReworked = _Status._11,
			WorkInSmo = _Status._13,
		}
	}
}
