/*
 * Names the informing record's date, type, method and insurance organisation fields and exposes
 * them typed. The date and the method are returned as field objects. The type and the organisation
 * are values read from and written to their fields.
 */
using PriteTra.Common.Fields;
using PriteTra.Expression;

namespace ISZL.Entities
{
	public partial class DISP_DIRECT_INFO
	{
		#region Имена атрибутов

		public const string aDate = "Date";
		/// <summary>
		/// The V016Dispt and Smo properties cast this field's Value and assign to it. The date and
		/// method properties return the field objects themselves.
		/// </summary>
		public const string pV016Dispt = "V016Dispt";
		public const string chTIP_INFO = "TIP_INFO";
		public const string pSmo = "Smo";

		#endregion

		/// <summary>
		/// StepString wrappers of the same four names, built once and shared by every caller.
		/// </summary>
		public static readonly StepString siaDate = new StepString(aDate);
		public static readonly StepString sipV016Dispt = new StepString(pV016Dispt);
		public static readonly StepString sichTIP_INFO = new StepString(chTIP_INFO);
		public static readonly StepString sipSmo = new StepString(pSmo);

		#region Поля

		/// <summary>
		/// Дата информирования
		/// </summary>
		public DateTimeField Date => (DateTimeField)Fields[aDate];

		/// <summary>
		/// Тип диспансеризации (V016)
		/// </summary>
		public V016_DISPT V016Dispt { get { return (V016_DISPT)Fields[pV016Dispt].Value; } set { Fields[pV016Dispt].Value = value; } }

		/// <summary>
		/// Тип (способ) информирования
		/// </summary>
		public ChoiceField TIP_INFO => (ChoiceField)Fields[chTIP_INFO];

		/// <summary>
		/// СМО, проводившая информирование
		/// </summary>
		public SMO Smo { get { return (SMO)Fields[pSmo].Value; } set { Fields[pSmo].Value = value; } }

		#endregion
	}
}
