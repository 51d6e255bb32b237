namespace ZENDEZO.Entities
{
	/// <summary>
	/// The generated dictionary of appeal statuses (ZENDEZO.Entities.Enums.APPEAL_STATUS names the others by number).
	/// </summary>
	public static partial class APPEAL_STATUS
	{
		/// <summary>
		/// The statuses from which an appeal may be taken into work. Derived: README ("2-5 redirected (may be taken into
		/// work)") and the form, which lets each level take the appeal at 2, 3, 4 and 5. Which name is which of the four
		/// is not derivable: they take 2..5 in the order the form lists them.
		/// </summary>
		public enum EnumId
		{
			ОТПРАВЛЕНО_НА_ДООБРАБОТКУ = APPEAL_TO_CALL_CENTER._Status._2,
			ОБРАЩЕНИЕ_ПОДГОТОВЛЕНО = APPEAL_TO_CALL_CENTER._Status._3,
			В_ПЕРЕПИСКЕ = APPEAL_TO_CALL_CENTER._Status._4,
			ОДОБРЕНО = APPEAL_TO_CALL_CENTER._Status._5,
		}
	}
}
