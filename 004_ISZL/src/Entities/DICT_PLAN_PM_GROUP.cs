using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// Разбивка плана по возврастным группам
	/// </summary>
	[System.Serializable]
	public class DICT_PLAN_PM_GROUP : ISZLDataObject
	{
		#region consts

		/// <summary>Имя атрибута ИД</summary>
		public const string aDictPlanPmGroupID = "DictPlanPmGroupID";
		/// <summary>Имя атрибута % заполнения плана</summary>
		public const string aPersentValue = "PersentValue";
		/// <summary>Имя поля-объекта Страховая организация</summary>
		public const string pF002Smo = "F002Smo";
		/// <summary>Имя поля-объекта[ VCLibL_GENDER_AGE_GROUP ]</summary>
		public const string pGenderAgeGroup = "GenderAgeGroup";
		/// <summary>Имя поля-объекта[ ISZLL_DICT_PLAN_PM ]</summary>
		public const string pDictPlanPm = "DictPlanPm";
		/// <summary>Объект-описание.</summary>
		public const string ObjectDescription = "Разбивка плана по возврастным группам";
		/// <summary>Имя сущности.</summary>
		public new const string _Entity = "ISZL.DICT_PLAN_PM_GROUP";

		#endregion

		#region .ctors

		/// <summary>
		/// Public constructor binds the object to the ISZL.DICT_PLAN_PM_GROUP entity description.
		/// </summary>
		public DICT_PLAN_PM_GROUP() : base(_Entity)
		{ }

		protected DICT_PLAN_PM_GROUP(string DataName) : base(DataName)
		{ }

		protected DICT_PLAN_PM_GROUP(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{ }

		protected DICT_PLAN_PM_GROUP(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{ }

		/// <summary>
		/// Lets the kernel create a typed row when it loads a plan's children.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DICT_PLAN_PM_GROUP(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DICT_PLAN_PM_GROUP(DataName);
		}

		#endregion

		#region Fields
		/// <summary>ИД</summary>
		public GuidField DictPlanPmGroupID
		{
			get { return (GuidField)this.Fields[aDictPlanPmGroupID]; }
		}

		/// <summary>% заполнения плана</summary>
		public DecimalField PersentValue
		{
			// Stored as a decimal; the default is 1, set in Initialize.
			get { return (DecimalField)this.Fields[aPersentValue]; }
		}

		/// <summary>Страховая организация</summary>
		public F002_SMO F002Smo
		{
			get { return (F002_SMO)Fields[pF002Smo].Value; }
			set { Fields[pF002Smo].Value = value; }
		}

		/// <summary>[ VCLibL_GENDER_AGE_GROUP ]</summary>
		public GENDER_AGE_GROUP GenderAgeGroup
		{
			get { return (GENDER_AGE_GROUP)Fields[pGenderAgeGroup].Value; }
			set { Fields[pGenderAgeGroup].Value = value; }
		}

		/// <summary>[ ISZLL_DICT_PLAN_PM ]</summary>
		public DICT_PLAN_PM DictPlanPm
		{
			// Back-link to the owning plan; rows made by GenerateGroups are added through the
			// plan's child collection.
			get { return (DICT_PLAN_PM)Fields[pDictPlanPm].Value; }
			set { Fields[pDictPlanPm].Value = value; }
		}

		#endregion

		/// <summary>
		/// Создает новый объект, подгружает в него определение из словаря  атрибутов
		/// и применяет начальные значения.
		/// </summary>
		public new static DICT_PLAN_PM_GROUP GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Without an apartment the global factory is used; otherwise the instance lives in
			// that apartment.
			if (apartment == null)
				return (DICT_PLAN_PM_GROUP)BaseObject.GetInstance(DICT_PLAN_PM_GROUP._Entity, isNew);
			else
				return (DICT_PLAN_PM_GROUP)apartment.GetInstance(DICT_PLAN_PM_GROUP._Entity, isNew);
		}

		/// <summary>
		/// Создает новый объект, подгружает в него определение из словаря  атрибутов
		/// и загружает в него One-значение по первичному ключу. Новым не будет.
		/// </summary>
		public new static DICT_PLAN_PM_GROUP GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Loads an existing row by primary key; the object is not new.
			if (apartment == null)
				return (DICT_PLAN_PM_GROUP)BaseObject.GetInstance(DICT_PLAN_PM_GROUP._Entity, primaryKey);
			else
				return (DICT_PLAN_PM_GROUP)apartment.GetInstance(DICT_PLAN_PM_GROUP._Entity, primaryKey);
		}

		#region Attributes
		/// <summary>ИД</summary>
		public static readonly StepString siaDictPlanPmGroupID = new StepString(aDictPlanPmGroupID);

		/// <summary>% заполнения плана</summary>
		public static readonly StepString siaPersentValue = new StepString(aPersentValue);

		/// <summary>Страховая организация</summary>
		public static readonly StepString sipF002Smo = new StepString(pF002Smo);

		/// <summary>[ VCLibL_GENDER_AGE_GROUP ]</summary>
		public static readonly StepString sipGenderAgeGroup = new StepString(pGenderAgeGroup);

		/// <summary>[ ISZLL_DICT_PLAN_PM ]</summary>
		public static readonly StepString sipDictPlanPm = new StepString(pDictPlanPm);
		#endregion

		/// <summary>
		/// Base defaults are applied first, then PersentValue is set to 1, so every new row,
		/// including those made by GenerateGroups, starts at 1.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			PersentValue.Value = 1;
		}
	}
}
