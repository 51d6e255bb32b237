using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// План профилактических мероприятий
	/// </summary>
	[System.Serializable]
	public class DICT_PLAN_PM : ISZLDataObject
	{
		#region consts

		/// <summary>Имя атрибута ИД Плана ПМ</summary>
		public const string aDictPlanPmID = "DictPlanPmID";
		/// <summary>Имя атрибута Январь</summary>
		public const string aJanuary = "January";
		/// <summary>Имя атрибута Февраль</summary>
		public const string aFebruary = "February";
		/// <summary>Имя атрибута Март</summary>
		public const string aMarch = "March";
		/// <summary>Имя атрибута Апрель</summary>
		public const string aApril = "April";
		/// <summary>Имя атрибута Май</summary>
		public const string aMay = "May";
		/// <summary>Имя атрибута Июнь</summary>
		public const string aJune = "June";
		/// <summary>Имя атрибута Июль</summary>
		public const string aJuly = "July";
		/// <summary>Имя атрибута Август</summary>
		public const string aAugust = "August";
		/// <summary>Имя атрибута Сентябрь</summary>
		public const string aSeptember = "September";
		/// <summary>Имя атрибута Октябрь</summary>
		public const string aOctober = "October";
		/// <summary>Имя атрибута Ноябрь</summary>
		public const string aNovember = "November";
		/// <summary>Имя атрибута Декабрь</summary>
		public const string aDecember = "December";
		/// <summary>Имя атрибута План год</summary>
		public const string aPlanYear = "PlanYear";
		/// <summary>Имя атрибута ФИО от-го</summary>
		public const string aOtvUser = "OtvUser";
		/// <summary>Имя атрибута Телефон учреждения</summary>
		public const string aTUch = "TUch";
		/// <summary>Имя атрибута Отчетный год</summary>
		public const string aYear = "Year";
		/// <summary>Имя атрибута Тотал за квартал</summary>
		public const string aTotalSumByQuarters = "TotalSumByQuarters";
		/// <summary>Имя поля-перечисления Тип учреждения</summary>
		public const string chTipUch = "TipUch";
		/// <summary>Имя поля-объекта Код МО</summary>
		public const string pF003Mo = "F003Mo";
		/// <summary>Имя поля-объекта Подразделение</summary>
		public const string pBranch = "Branch";
		/// <summary>Имя поля-объекта Дипансеризация</summary>
		public const string pV016Dispt = "V016Dispt";
		/// <summary>Имя поля-POInternalLink Выборка для управления</summary>
		public const string lSelectionControl = "SelectionControl";
		/// <summary>Имя поля-коллекции Разбивка плана по возврастным группам</summary>
		public const string cDictPlanPmGroups = "DictPlanPmGroups";
		/// <summary>Объект-описание.</summary>
		public const string ObjectDescription = "План профилактических мероприятий";
		/// <summary>Имя сущности.</summary>
		public new const string _Entity = "ISZL.DICT_PLAN_PM";

		#endregion

		#region .ctors

		/// <summary>
		/// Public constructor binds the object to the ISZL.DICT_PLAN_PM entity description.
		/// </summary>
		public DICT_PLAN_PM() : base(_Entity)
		{ }

		protected DICT_PLAN_PM(string DataName) : base(DataName)
		{ }

		protected DICT_PLAN_PM(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{ }

		protected DICT_PLAN_PM(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{ }

		/// <summary>
		/// Lets the kernel create a typed DICT_PLAN_PM when it loads objects.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DICT_PLAN_PM(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DICT_PLAN_PM(DataName);
		}

		#endregion

		#region Fields
		/// <summary>ИД Плана ПМ</summary>
		public GuidField DictPlanPmID
		{
			get { return (GuidField)this.Fields[aDictPlanPmID]; }
		}

		/// <summary>Январь</summary>
		public IntField January
		{
			// Monthly plan counts from January through December; no property here keeps their
			// total in line with PlanYear.
			get { return (IntField)this.Fields[aJanuary]; }
		}

		/// <summary>Февраль</summary>
		public IntField February
		{
			get { return (IntField)this.Fields[aFebruary]; }
		}

		/// <summary>Март</summary>
		public IntField March
		{
			get { return (IntField)this.Fields[aMarch]; }
		}

		/// <summary>Апрель</summary>
		public IntField April
		{
			get { return (IntField)this.Fields[aApril]; }
		}

		/// <summary>Май</summary>
		public IntField May
		{
			get { return (IntField)this.Fields[aMay]; }
		}

		/// <summary>Июнь</summary>
		public IntField June
		{
			get { return (IntField)this.Fields[aJune]; }
		}

		/// <summary>Июль</summary>
		public IntField July
		{
			get { return (IntField)this.Fields[aJuly]; }
		}

		/// <summary>Август</summary>
		public IntField August
		{
			get { return (IntField)this.Fields[aAugust]; }
		}

		/// <summary>Сентябрь</summary>
		public IntField September
		{
			get { return (IntField)this.Fields[aSeptember]; }
		}

		/// <summary>Октябрь</summary>
		public IntField October
		{
			get { return (IntField)this.Fields[aOctober]; }
		}

		/// <summary>Ноябрь</summary>
		public IntField November
		{
			get { return (IntField)this.Fields[aNovember]; }
		}

		/// <summary>Декабрь</summary>
		public IntField December
		{
			get { return (IntField)this.Fields[aDecember]; }
		}

		/// <summary>План год</summary>
		public IntField PlanYear
		{
			get { return (IntField)this.Fields[aPlanYear]; }
		}

		/// <summary>ФИО от-го</summary>
		public StringField OtvUser
		{
			get { return (StringField)this.Fields[aOtvUser]; }
		}

		/// <summary>Телефон учреждения</summary>
		public StringField TUch
		{
			get { return (StringField)this.Fields[aTUch]; }
		}

		/// <summary>Отчетный год</summary>
		public IntField Year
		{
			get { return (IntField)this.Fields[aYear]; }
		}

		/// <summary>Тип учреждения</summary>
		public ChoiceField TipUch
		{
			// The allowed values are listed in _TipUch below as 0 and 1.
			get { return (ChoiceField)this.Fields[chTipUch]; }
		}

		/// <summary>Код МО</summary>
		public F003_MO F003Mo
		{
			get { return (F003_MO)Fields[pF003Mo].Value; }
			set { Fields[pF003Mo].Value = value; }
		}

		/// <summary>Подразделение</summary>
		public BRANCH Branch
		{
			get { return (BRANCH)Fields[pBranch].Value; }
			set { Fields[pBranch].Value = value; }
		}

		/// <summary>Дипансеризация</summary>
		public V016_DISPT V016Dispt
		{
			get { return (V016_DISPT)Fields[pV016Dispt].Value; }
			set { Fields[pV016Dispt].Value = value; }
		}

		/// <summary>Выборка для управления</summary>
		public SELECTION_CONTROL SelectionControl
		{
			get { return (SELECTION_CONTROL)Fields[lSelectionControl].Value; }
			set { Fields[lSelectionControl].Value = value; }
		}

		/// <summary>Разбивка плана по возврастным группам</summary>
		public ChildList DictPlanPmGroups
		{
			get { return (ChildList)Fields[cDictPlanPmGroups]; }
		}

		#endregion

		/// <summary>
		/// Создает новый объект, подгружает в него определение из словаря  атрибутов
		/// и применяет начальные значения.
		/// </summary>
		public new static DICT_PLAN_PM GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Without an apartment the global factory is used; otherwise the instance lives in
			// that apartment.
			if (apartment == null)
				return (DICT_PLAN_PM)BaseObject.GetInstance(DICT_PLAN_PM._Entity, isNew);
			else
				return (DICT_PLAN_PM)apartment.GetInstance(DICT_PLAN_PM._Entity, isNew);
		}

		/// <summary>
		/// Создает новый объект, подгружает в него определение из словаря  атрибутов
		/// и загружает в него One-значение по первичному ключу. Новым не будет.
		/// </summary>
		public new static DICT_PLAN_PM GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Loads an existing plan by primary key; the object is not new.
			if (apartment == null)
				return (DICT_PLAN_PM)BaseObject.GetInstance(DICT_PLAN_PM._Entity, primaryKey);
			else
				return (DICT_PLAN_PM)apartment.GetInstance(DICT_PLAN_PM._Entity, primaryKey);
		}

		#region Attributes
		/// <summary>ИД Плана ПМ</summary>
		public static readonly StepString siaDictPlanPmID = new StepString(aDictPlanPmID);

		/// <summary>Январь</summary>
		public static readonly StepString siaJanuary = new StepString(aJanuary);

		/// <summary>Февраль</summary>
		public static readonly StepString siaFebruary = new StepString(aFebruary);

		/// <summary>Март</summary>
		public static readonly StepString siaMarch = new StepString(aMarch);

		/// <summary>Апрель</summary>
		public static readonly StepString siaApril = new StepString(aApril);

		/// <summary>Май</summary>
		public static readonly StepString siaMay = new StepString(aMay);

		/// <summary>Июнь</summary>
		public static readonly StepString siaJune = new StepString(aJune);

		/// <summary>Июль</summary>
		public static readonly StepString siaJuly = new StepString(aJuly);

		/// <summary>Август</summary>
		public static readonly StepString siaAugust = new StepString(aAugust);

		/// <summary>Сентябрь</summary>
		public static readonly StepString siaSeptember = new StepString(aSeptember);

		/// <summary>Октябрь</summary>
		public static readonly StepString siaOctober = new StepString(aOctober);

		/// <summary>Ноябрь</summary>
		public static readonly StepString siaNovember = new StepString(aNovember);

		/// <summary>Декабрь</summary>
		public static readonly StepString siaDecember = new StepString(aDecember);

		/// <summary>План год</summary>
		public static readonly StepString siaPlanYear = new StepString(aPlanYear);

		/// <summary>ФИО от-го</summary>
		public static readonly StepString siaOtvUser = new StepString(aOtvUser);

		/// <summary>Телефон учреждения</summary>
		public static readonly StepString siaTUch = new StepString(aTUch);

		/// <summary>Отчетный год</summary>
		public static readonly StepString siaYear = new StepString(aYear);

		/// <summary>Тотал за квартал</summary>
		public static readonly StepString siaTotalSumByQuarters = new StepString(aTotalSumByQuarters);

		/// <summary>Тип учреждения</summary>
		public static readonly StepString sichTipUch = new StepString(chTipUch);

		/// <summary>Код МО</summary>
		public static readonly StepString sipF003Mo = new StepString(pF003Mo);

		/// <summary>Подразделение</summary>
		public static readonly StepString sipBranch = new StepString(pBranch);

		/// <summary>Дипансеризация</summary>
		public static readonly StepString sipV016Dispt = new StepString(pV016Dispt);

		/// <summary>Выборка для управления</summary>
		public static readonly StepString silSelectionControl = new StepString(lSelectionControl);

		/// <summary>Разбивка плана по возврастным группам</summary>
		public static readonly StepString sicDictPlanPmGroups = new StepString(cDictPlanPmGroups);

		#endregion


		/// <summary>
	    /// Генерация разбивки по возврастным группам
	    /// </summary>
	    public void GenerateGroups(PathsCollection f002attributes, PathsCollection groupsAttributes)
		{
			// Only insurers that are both active and marked local get rows.
			Criteria c = new Criteria();
			c.Add(new Criterion(F002_SMO.siaIsActive, new ConstOperand(true)));
			c.Add(new Criterion(F002_SMO.siaLocal, new ConstOperand(true)));
			Query queryF002 = new Query(nameof(ISZL) + "." + nameof(F002_SMO), c);
			queryF002.ReturnAttributes = f002attributes;
			// Ordering both lists by display name gives the child rows a stable order: insurer
			// first, then age group.
			queryF002.OrderBy = new LexemList(BaseObject.SSDisplayName);
			var f002QueryResult = queryF002.Run();

			// Only active age groups are used.
			Query queryAgeGroup = new Query(nameof(ISZL) + "." + nameof(GENDER_AGE_GROUP), new Criterion(GENDER_AGE_GROUP.siaIsActive, new ConstOperand(true)));
			queryAgeGroup.ReturnAttributes = groupsAttributes;
			queryAgeGroup.OrderBy = new LexemList(BaseObject.SSDisplayName);
			var groupsQueryResult = queryAgeGroup.Run();

			// Existing rows, and any percentages entered on them, are dropped before the rows are
			// rebuilt. With 3 insurers and 4 groups the result is 12 rows; if either list is empty
			// the plan has no rows.
			DictPlanPmGroups.RemoveAll();
			foreach (F002_SMO f002 in f002QueryResult)
			{
				foreach (GENDER_AGE_GROUP group in groupsQueryResult)
				{
					// AddNewChild creates the row through the collection, so it belongs to this
					// plan; each new row starts at PersentValue 1 through its Initialize.
					DICT_PLAN_PM_GROUP dictPlanPmGroup = (DICT_PLAN_PM_GROUP)DictPlanPmGroups.AddNewChild();
					dictPlanPmGroup.F002Smo = f002;
					dictPlanPmGroup.GenderAgeGroup = group;
				}
			}
		}

	    /// <summary>
	    /// The allowed TipUch choice values.
	    /// </summary>
	    public static class _TipUch
	    {
		    public const int _0 = 0;
		    public const int _1 = 1;
	    }

	    public string GetDictPlanPmKey()
	    {
		    // Parts are joined with no separator, so different inputs can produce the same key. A
		    // null F003Mo or Branch adds an empty part, but a null V016Dispt throws. For example,
		    // MCOD "123", BranchID g, V016DisptID 5 and Year 2024 give "123" + g + "5" + "2024".
		    return $"{this?.F003Mo?.MCOD?.Value}{Branch?.BranchID?.Value}{V016Dispt.V016DisptID.Value}{Year.Value}";
		}
	}
}
