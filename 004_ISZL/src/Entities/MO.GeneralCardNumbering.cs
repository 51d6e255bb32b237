using PriteTra.Common.Fields;
using PriteTra.Expression;

namespace ISZL.Entities
{
	public partial class MO
	{
		/// <summary>
		/// Имя атрибута GeneralCardNumbering
		/// </summary>
		public const string aGeneralCardNumbering = "GeneralCardNumbering";

		/// <summary>
		/// Шаг выражения по атрибуту GeneralCardNumbering
		/// </summary>
		public static readonly StepString siaGeneralCardNumbering = new StepString(aGeneralCardNumbering);

		/// <summary>
		/// Сквозная нумерация медицинских карт: номер карты не повторяется в течение года во всей МО,
		/// без учёта условий оказания помощи (IDUMP)
		/// </summary>
		public BoolField GeneralCardNumbering => (BoolField)Fields[aGeneralCardNumbering];
	}
}
