namespace ZENDEZO.Entities
{
	/// <summary>
	/// The generated members of the appeal that the client uses: the entity's name and the named values of its
	/// choices (Status, How, ResultChoice). The numbers are those of the _Status, _How and _ResultChoice constants,
	/// chosen to agree with every place that compares them by number.
	/// </summary>
	public abstract partial class APPEAL_TO_CALL_CENTER
	{
		public const string EntityName = _Entity;

		/// <summary>
		/// Statuses of the appeal (Status). Derived:
		/// - OnSecondLevelTfoms = 2, OnShippingTfomsSmo = 3, OnSecondLevelSmo = 4, OnThirdLevelSmo = 5: the form
		///   (AppealToCallCenterForm.RefreshAndClose.cs) lets the fund's second level take an appeal into work at status 2, the SMO's
		///   first, second and third levels at 3, 4 and 5, and the client module lists each level's incoming appeals by
		///   these names; AppealStatusStatusByRedirectType maps redirect 0 (the fund) to 2 and 1..3 (SMO) to 3..5.
		/// - Close = 12 (README and Enums.APPEAL_STATUS.CLOSED; the form treats 12 as closed), Operating = 13
		///   (Enums.APPEAL_STATUS.PROCESSED, "in work").
		/// - Transfer, ToBeReceived, SwodkaNeHop, Foronsideration, OnThirdLevelTfoms = 6..10: the admin's commands
		///   offer close and send-back always for these five and, for 3..5, only with result 7; 003_ISZL's
		///   CallCenterBaseClientModule does the same with the numbers 6..10 and 3..5. Which of the five is which
		///   number is not derivable: they take 6..10 in the order the module lists them.
		/// </summary>
		public enum StatusAppealToCallCenter
		{
			OnSecondLevelTfoms = _Status._2,
			OnShippingTfomsSmo = _Status._3,
			OnSecondLevelSmo = _Status._4,
			OnThirdLevelSmo = _Status._5,
			Transfer = _Status._6,
			ToBeReceived = _Status._7,
			SwodkaNeHop = _Status._8,
			Foronsideration = _Status._9,
			OnThirdLevelTfoms = _Status._10,
			Close = _Status._12,
			Operating = _Status._13,
		}

		/// <summary>
		/// Ways an appeal came in (How) that are phone calls. Derived: How 0 and 3 are the calls with no written
		/// answer (the form, the How-changed handler and IsWriting, which counts 1, 2 and 4 as written); the module
		/// excludes both phone ways together. Which phone way is 0 and which 3 is not derivable.
		/// </summary>
		public enum WayAppealToCallCenter
		{
			MedinsPhone = _How._0,
			HotLinePhone = _How._3,
		}

		/// <summary>
		/// The ways (How) offered for payment-card themes. Not derivable from the callers: the three ways that are
		/// not phone calls (1, 2, 4; see WayAppealToCallCenter) are taken, in that order.
		/// </summary>
		public enum EnumHowId
		{
			СФЕРА = _How._1,
			ЭКСПРЕСС_ОПЛАТА = _How._2,
			РЕГИСТРАТОР_РАСЧЕТОВ = _How._4,
		}

		/// <summary>
		/// Results of the appeal (ResultChoice). Derived: ReferenceSgrssStrah = 7, the result with which an appeal at
		/// an SMO stage (3..5) may be closed: 003_ISZL's CallCenterBaseClientModule closes those only at 7, and the
		/// ISZL form sets 7 when the appeal goes back to where it came from to be closed.
		/// </summary>
		public enum ResultAppealToCallCenter
		{
			ReferenceSgrssStrah = _ResultChoice._7,
		}
	}
}
