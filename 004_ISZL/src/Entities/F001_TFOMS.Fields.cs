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
    /// <summary>The name of the territorial fund (NAME_TFK), which the fund's form shows for its link.</summary>
    public partial class F001_TFOMS
    {
        public const string aNAME_TFK = "NAME_TFK";
        public static readonly StepString siaNAME_TFK = new StepString(aNAME_TFK);
        public StringField NAME_TFK { get { return (StringField)Fields[aNAME_TFK]; } }
    }
}
