namespace ZENDEZO.Entities
{
	/// <summary>The generated members of the appeal theme that the client uses.</summary>
	public partial class APPEAL_THEME
	{
		public const string EntityName = _Entity;

		/// <summary>
		/// The kinds of theme as bit numbers of the type masks (_Type and APPEAL_TYPE.ThemeBitChoice are 1 &lt;&lt; n).
		/// Derived: Консультация = 0 and Жалоба = 1 (the seed data's types "Консультация" = 1 and "Жалоба" = 2; the
		/// appeal requires Zh_d, the complaint's kind, under bit 2). Карта_оплаты_пользования_системой is not
		/// derivable: the last bit (6, mask 64), which no other caller uses.
		/// </summary>
		public enum EnumChoiceType
		{
			Консультация = 0,
			Жалоба = 1,
			Карта_оплаты_пользования_системой = 6,
		}
	}
}
