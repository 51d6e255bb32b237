using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// Профиль койки
	/// </summary>
	[System.Serializable]
	public partial class AMOUNT_BED : ISZLDataObject
	{
		#region consts

		/// <summary>Имя атрибута ИД кол-ва коек</summary>
		public const string aAmountBedID = "AmountBedID";
		/// <summary>Имя атрибута Начало действия</summary>
		public const string aDATE_BEGIN = "DATE_BEGIN";
		/// <summary>Имя атрибута Окончание действия</summary>
		public const string aDATE_END = "DATE_END";
		/// <summary>Имя атрибута Код филиала</summary>
		public const string aBR_CODE = "BR_CODE";
		/// <summary>Имя атрибута ИД подразделения</summary>
		public const string aDIVISION = "DIVISION";
		/// <summary>Имя атрибута Структурный элемент коек</summary>
		public const string aV020_STRUCTURE_BED = "V020_STRUCTURE_BED";
		/// <summary>Имя атрибута Профиль коек</summary>
		public const string aV002_PROFILE = "V002_PROFILE";
		/// <summary>Имя поля-объекта Структурный элемент коек</summary>
		public const string pV020StructureBed = "V020StructureBed";
		/// <summary>Имя поля-объекта ИД подразделения</summary>
		public const string pDivisionObj = "DivisionObj";
		/// <summary>Имя поля-объекта Профиль коек</summary>
		public const string pV002Profile = "V002Profile";
		/// <summary>Имя поля-коллекции Свободные койки по профилям</summary>
		public const string cFreeBedsInformations = "FreeBedsInformations";
		/// <summary>Объект-описание.</summary>
		public const string ObjectDescription = "Профиль койки";
		/// <summary>Имя сущности.</summary>
		public new const string _Entity = "ISZL.AMOUNT_BED";

		#endregion

		#region .ctors

		/// <summary>
		/// Public constructor binds the object to the ISZL.AMOUNT_BED entity description; the
		/// protected overloads serve the factory and deserialization paths.
		/// </summary>
		public AMOUNT_BED() : base(_Entity)
		{ }

		protected AMOUNT_BED(string DataName) : base(DataName)
		{ }

		protected AMOUNT_BED(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{ }

		protected AMOUNT_BED(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{ }

		/// <summary>
		/// The kernel calls this to create a typed instance, so loaded objects come back as
		/// AMOUNT_BED rather than a bare base object.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new AMOUNT_BED(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new AMOUNT_BED(DataName);
		}

		#endregion

		#region Fields
		/// <summary>ИД кол-ва коек</summary>
		public GuidField AmountBedID
		{
			// The cast assumes the entity description declares this attribute as a Guid field; a
			// mismatch throws InvalidCastException at access time.
			get { return (GuidField)this.Fields[aAmountBedID]; }
		}

		/// <summary>Начало действия</summary>
		public DateTimeField DATE_BEGIN
		{
			get { return (DateTimeField)this.Fields[aDATE_BEGIN]; }
		}

		/// <summary>Окончание действия</summary>
		public DateTimeField DATE_END
		{
			get { return (DateTimeField)this.Fields[aDATE_END]; }
		}

		/// <summary>Код филиала</summary>
		public StringField BR_CODE
		{
			get { return (StringField)this.Fields[aBR_CODE]; }
		}

		/// <summary>ИД подразделения</summary>
		public StringField DIVISION
		{
			get { return (StringField)this.Fields[aDIVISION]; }
		}

		/// <summary>Структурный элемент коек</summary>
		public IntField V020_STRUCTURE_BED
		{
			get { return (IntField)this.Fields[aV020_STRUCTURE_BED]; }
		}

		/// <summary>Профиль коек</summary>
		public IntField V002_PROFILE
		{
			get { return (IntField)this.Fields[aV002_PROFILE]; }
		}

		/// <summary>ИД подразделения-объект</summary>
		public DIVISION DivisionObj
		{
			// Object-valued field: the returned DIVISION comes from the field value, and setting
			// it replaces the linked object, not the DIVISION string code.
			get { return (DIVISION)Fields[pDivisionObj].Value; }
			set { Fields[pDivisionObj].Value = value; }
		}

		/// <summary>Свободные койки по профилям</summary>
		public ChildList FreeBedsInformations
		{
			get { return (ChildList)Fields[cFreeBedsInformations]; }
		}

		#endregion

		/// <summary>
		/// Создает новый объект, подгружает в него определение из словаря  атрибутов
		/// и применяет начальные значения.
		/// </summary>
		public new static AMOUNT_BED GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Without an apartment the instance is created through the global BaseObject factory;
			// with one, it is created inside that apartment.
			if (apartment == null)
				return (AMOUNT_BED)BaseObject.GetInstance(AMOUNT_BED._Entity, isNew);
			else
				return (AMOUNT_BED)apartment.GetInstance(AMOUNT_BED._Entity, isNew);
		}

		/// <summary>
		/// Создает новый объект, подгружает в него определение из словаря  атрибутов
		/// и загружает в него One-значение по первичному ключу. Новым не будет.
		/// </summary>
		public new static AMOUNT_BED GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Loads an existing record by primary key; the result is not marked as new.
			if (apartment == null)
				return (AMOUNT_BED)BaseObject.GetInstance(AMOUNT_BED._Entity, primaryKey);
			else
				return (AMOUNT_BED)apartment.GetInstance(AMOUNT_BED._Entity, primaryKey);
		}

		#region Attributes
		/// <summary>ИД кол-ва коек</summary>
		public static readonly StepString siaAmountBedID = new StepString(aAmountBedID);

		/// <summary>Начало действия</summary>
		public static readonly StepString siaDATE_BEGIN = new StepString(aDATE_BEGIN);

		/// <summary>Окончание действия</summary>
		public static readonly StepString siaDATE_END = new StepString(aDATE_END);

		/// <summary>Код филиала</summary>
		public static readonly StepString siaBR_CODE = new StepString(aBR_CODE);

		/// <summary>ИД подразделения</summary>
		public static readonly StepString siaDIVISION = new StepString(aDIVISION);

		/// <summary>Структурный элемент коек</summary>
		public static readonly StepString siaV020_STRUCTURE_BED = new StepString(aV020_STRUCTURE_BED);

		/// <summary>Профиль коек</summary>
		public static readonly StepString siaV002_PROFILE = new StepString(aV002_PROFILE);

		/// <summary>Структурный элемент коек</summary>
		public static readonly StepString sipV020StructureBed = new StepString(pV020StructureBed);

		/// <summary>ИД подразделения-объект</summary>
		public static readonly StepString sipDivisionObj = new StepString(pDivisionObj);

		/// <summary>Профиль коек</summary>
		public static readonly StepString sipV002Profile = new StepString(pV002Profile);

		/// <summary>Свободные койки по профилям</summary>
		public static readonly StepString sicFreeBedsInformations = new StepString(cFreeBedsInformations);

		#endregion

		#region Navigation
		/// <summary>
		/// Setter writes the raw key first and then the object link, so the stored code and the
		/// navigation object stay in step; a null value clears both.
		/// </summary>
		public V020_STRUCTURE_BED V020StructureBed
		{
			get => GetAttribute(sipV020StructureBed) as V020_STRUCTURE_BED;
			set
			{
				SetAttribute(siaV020_STRUCTURE_BED, value?.PrimaryKey);
				SetAttribute(sipV020StructureBed, value);
			}
		}

		/// <summary>
		/// Same pairing as V020StructureBed: V002_PROFILE holds the key and V002Profile the object,
		/// and both are set together.
		/// </summary>
		public V002_PROFILE V002Profile
		{
			get => GetAttribute(sipV002Profile) as V002_PROFILE;
			set
			{
				SetAttribute(siaV002_PROFILE, value?.PrimaryKey);
				SetAttribute(sipV002Profile, value);
			}
		}
		#endregion

		#region validate

		// Определяет набор атрибутов, необходимых для валидации
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			// Only validation requests add the structure attribute, so InternalValidate can test
			// it even when the caller loaded a narrower attribute set.
			PathsCollection paths = base.GetRequiredAttributes(context);
			if (context is ValidationContext)
			{
				paths.Add(siaV020_STRUCTURE_BED);
			}
			return paths;
		}

		protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
		{
			var result = base.InternalValidate(context);
			// An empty end date is allowed and means no end. An end equal to the begin date
			// passes, so 1 Mar to 1 Mar is valid, while 1 Mar to 28 Feb is rejected.
			if (!DATE_END.IsNull && DATE_END.Value < DATE_BEGIN.Value)
				result[this, siaDATE_END] = "Дата окончания действия должна быть больше даты начала или отсутствовать";
			// The error is attached to the object path rather than the code attribute, so it shows
			// on the lookup the user edits.
			if (V020_STRUCTURE_BED.IsNull)
				result[this, sipV020StructureBed] = "Обязательное поле";
			return result;
		}

		#endregion

	}
}
