using PriteTra.Common.Fields;
using PriteTra.Expression;

namespace ISZL.Entities
{
	public partial class F001_TFOMS
	{
		#region Имена атрибутов

		public const string aTF_KOD = "TF_KOD";
		public const string aD_END = "D_END";

		#endregion

		public static readonly StepString siaTF_KOD = new StepString(aTF_KOD);
		public static readonly StepString siaD_END = new StepString(aD_END);

		#region Поля

		/// <summary>
		/// Код территориального фонда (сравнивается с кодом организации фонда)
		/// </summary>
		public StringField TF_KOD => (StringField)Fields[aTF_KOD];

		/// <summary>
		/// Дата окончания действия записи (действующие записи - без даты)
		/// </summary>
		public DateTimeField D_END => (DateTimeField)Fields[aD_END];

		#endregion
	}
}
