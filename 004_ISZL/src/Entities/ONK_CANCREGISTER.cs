using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Types;
using PriteTra.Common.Types.ProvierInterfaces;
using PriteTra.Description;
using PriteTra.DomainEventService;
using PriteTra.Expression;
using PriteTra.GDE;
using PriteTra.TaskService;
using PriteTra.WorkFlow;
using Insured.Common;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	#region Entity 

	// <summary>
	/// <para>Entity: ONK_CANCREGISTER</para>
	/// <para>Канцрегистр.</para>
	/// </summary>
	[System.Serializable]
	public partial class ONK_CANCREGISTER : ISZLDataObject, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo
	{
		#region Members

		/// <summary>
		/// Идентификатор
		/// </summary>
		public const string aOnkCancregisterID = "OnkCancregisterID"; //Обязательно для ключевого поля
		/// <summary>
		/// Ф.И.О.
		/// </summary>
		public const string aFullName = "FullName";
		/// <summary>
		/// Дата рождения
		/// </summary>
		public const string aBirthDate = "BirthDate";
		/// <summary>
		/// РЕГНОМЕР
		/// </summary>
		public const string aRegNumber = "RegNumber";
		/// <summary>
		/// Регион проживания
		/// </summary>
		public const string aRegionCode = "RegionCode";
		/// <summary>
		/// Адрес проживания
		/// </summary>
		public const string aAddress = "Address";
		/// <summary>
		/// Серия полиса
		/// </summary>
		public const string aOnkPolicySeries = "OnkPolicySeries";
		/// <summary>
		/// Номер полиса
		/// </summary>
		public const string aOnkPolicyNumber = "OnkPolicyNumber";
		/// <summary>
		/// Имя
		/// </summary>
		public const string aIm = "Im";
		/// <summary>
		/// Фамилия
		/// </summary>
		public const string aFam = "Fam";
		/// <summary>
		/// Пол
		/// </summary>
		public const string pSex = "Sex";
		/// <summary>
		/// Застрахованное лицо
		/// </summary>
		public const string pInsured = "Insured";

		/// <summary>
		/// Отчество
		/// </summary>
		public const string aOt = "Ot";

		/// <summary>
		/// Диагнз
		/// </summary>
		public const string cOnkCancregisterDiagnosiss = "OnkCancregisterDiagnosiss";
		/// <summary>
		/// Взятие на учет
		/// </summary>
		public const string cOnkCancregisterAccountingTakes = "OnkCancregisterAccountingTakes";
		/// <summary>
		/// Снятие с учета
		/// </summary>
		public const string cOnkCancregisterAccountingRemovals = "OnkCancregisterAccountingRemovals";

		#endregion

		#region Events

		#endregion

		#region Static Methods/Properties

		/// <summary>
		/// Описание сущности
		/// </summary>
		public new const string ObjectDescription = "Канцрегистр";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL." + nameof(ONK_CANCREGISTER);

		#endregion

		#region Constructors

		/// <summary>
		/// Открытие пустого экземпляра
		/// </summary>
		public ONK_CANCREGISTER() : base(_Entity) { }

		/// <summary>
		/// Used by KernelGetObject() to make a blank copy with the same data name. A subclass can
		/// pass its own name here.
		/// </summary>
		protected ONK_CANCREGISTER(string DataName) : base(DataName) { }

		/// <summary>
		/// Used when the framework creates an instance for a given description, apartment and
		/// primary key.
		/// </summary>
		protected ONK_CANCREGISTER(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		/// <summary>
		/// Required by [Serializable] with ISerializable-style deserialization. Removing it breaks
		/// restoring serialized instances.
		/// </summary>
		protected ONK_CANCREGISTER(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		#region KernelGetObject

		/// <summary>
		/// Factory hooks that let the base class create instances of this exact type. Without them,
		/// loads through BaseObject would not yield ONK_CANCREGISTER.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) =>
			new ONK_CANCREGISTER(od, apartment, pkValue);

		/// <summary>
		/// Reuses DataName, so the copy keeps the entity name of the instance it came from.
		/// </summary>
		protected override BaseObject KernelGetObject() => new ONK_CANCREGISTER(DataName);

		#endregion

		#region Getting instance

		/// <summary>
		/// Идентификатор
		/// </summary>
		public GuidField OnkCancregisterID => (GuidField)Fields[aOnkCancregisterID];

		/// <summary>
		/// Ф.И.О.
		/// </summary>
		public StringField FullName => (StringField)Fields[aFullName];

		/// <summary>
		/// Дата рождения
		/// </summary>
		public DateTimeField BirthDate => (DateTimeField)Fields[aBirthDate];

		/// <summary>
		/// РЕГНОМЕР
		/// </summary>
		public IntField RegNumber => (IntField)Fields[aRegNumber];

		/// <summary>
		/// Регион проживания
		/// </summary>
		public StringField RegionCode => (StringField)Fields[aRegionCode];

		/// <summary>
		/// Адрес проживания
		/// </summary>
		public StringField Address => (StringField)Fields[aAddress];

		/// <summary>
		/// Серия полиса
		/// </summary>
		public StringField OnkPolicySeries => (StringField)Fields[aOnkPolicySeries];

		/// <summary>
		/// Номер полиса
		/// </summary>
		public StringField OnkPolicyNumber => (StringField)Fields[aOnkPolicyNumber];

		/// <summary>
		/// Имя
		/// </summary>
		public StringField Im => (StringField)Fields[aIm];

		/// <summary>
		/// Фамилия
		/// </summary>
		public StringField Fam => (StringField)Fields[aFam];

		/// <summary>
		/// Пол
		/// </summary>
		public V005_SEX Sex
		{
			// The cast requires the stored value to be a V005_SEX or null. Any other type throws
			// InvalidCastException on read.
			get => (V005_SEX)Fields[pSex].Value;
			set => Fields[pSex].Value = value;
		}

		/// <summary>
		/// Застрахованное лицо
		/// </summary>
		public INSURED Insured
		{
			// The cast requires the stored value to be an INSURED or null.
			get => (INSURED)Fields[pInsured].Value;
			set => Fields[pInsured].Value = value;
		}

		/// <summary>
		/// Диагнз
		/// </summary>
		public ChildList OnkCancregisterDiagnosiss => (ChildList)Fields[cOnkCancregisterDiagnosiss];

		/// <summary>
		/// Взятие на учет
		/// </summary>
		public ChildList OnkCancregisterAccountingTakes => (ChildList)Fields[cOnkCancregisterAccountingTakes];

		/// <summary>
		/// Снятие с учета
		/// </summary>
		public ChildList OnkCancregisterAccountingRemovals => (ChildList)Fields[cOnkCancregisterAccountingRemovals];

		/// <summary>
		/// Отчество
		/// </summary>
		public StringField Ot => (StringField)Fields[aOt];

		/// <summary>
		/// Возвращает или создает экземпляр объекта ONK_CANCREGISTER
		/// </summary>
		/// <param name="isNew">При true создает новый экземпляр. При false создает и загружает данные из бд по умолчанию.</param>
		/// <param name="apartment">Подразделение в котором создается экземпляр. При NULL создается экземпляр как ServerApartment или как ClientApartment</param>
		public static ONK_CANCREGISTER GetInstance(bool isNew = true, Apartment apartment = null)
		=> apartment is null
				? (ONK_CANCREGISTER)BaseObject.GetInstance(_Entity, isNew)
				: (ONK_CANCREGISTER)apartment.GetInstance(_Entity, isNew);

		/// <summary>
		/// Создает экземпляр объекта ONK_CANCREGISTER
		/// </summary>
		public static ONK_CANCREGISTER GetInstance(object primaryKey, Apartment apartment = null)
		=> apartment is null
				? (ONK_CANCREGISTER)BaseObject.GetInstance(_Entity, primaryKey)
				: (ONK_CANCREGISTER)apartment.GetInstance(_Entity, primaryKey);

		/// <summary>
		/// Extends the base list instead of replacing it, so attributes the base requires stay
		/// required in every context.
		/// </summary>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			PathsCollection p = base.GetRequiredAttributes(context);

			// These paths are added only when the request comes with an OmsInfoContext. In every
			// other context just the base set applies.
			if (context is OmsInfoContext)
			{
				p.Add(siaFullName);
				p.Add(siaFam);
				p.Add(siaIm);
				p.Add(siaOt);
				p.Add(siaBirthDate);
				p.Add(sipSex);
				p.Add(siaOnkPolicyNumber);
				p.Add(siaOnkPolicySeries);
				// Insured is requested as a reference path, alongside the flat policy and identity
				// fields that the provider properties below read.
				p.Add(sipInsured);
			}
			return p;
		}

		/// <summary>
		/// Base validation runs first, and this method adds its own errors to the same collection,
		/// keyed by object and attribute path. Setting the same key twice keeps one message for
		/// that attribute.
		/// </summary>
		protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
		{
			ValidateErrorsCollection p = base.InternalValidate(context);

			// A full name passes only when splitting on whitespace yields at least two parts:
			// "Ivanov Ivan" gives 2 and passes, "Ivanov" gives 1 and fails. IsNull is tested
			// first, and the || short-circuits, so Value is never split when the field is null.
			if (FullName.IsNull || FullName.Value.Split().Length < 2)
			{
				// The error is keyed by siaFullName, so it attaches to the FullName attribute and
				// not to Fam, Im or Ot, which are not validated here.
				p[this, siaFullName] = "ФИО некорректно";
			}
			// Only presence is checked; any non-null date is accepted, including one in the
			// future.
			if (BirthDate.IsNull)
			{
				p[this, siaBirthDate] = "Дата рождения некорректна";
			}
			return p;
		}

		#endregion

		#region StepObjects

		/// <summary>
		/// <para>StepObject на Идентификатор</para>
		/// <para><see cref="ONK_CANCREGISTER.aOnkCancregisterID"/></para>
		/// </summary>
		public static readonly StepString siaOnkCancregisterID = new StepString(aOnkCancregisterID);

		/// <summary>
		/// <para>StepObject на Ф.И.О.</para>
		/// <para><see cref="ONK_CANCREGISTER.aFullName"/></para>
		/// </summary>
		public static readonly StepString siaFullName = new StepString(aFullName);

		/// <summary>
		/// <para>StepObject на Дата рождения</para>
		/// <para><see cref="ONK_CANCREGISTER.aBirthDate"/></para>
		/// </summary>
		public static readonly StepString siaBirthDate = new StepString(aBirthDate);

		/// <summary>
		/// <para>StepObject на РЕГНОМЕР</para>
		/// <para><see cref="ONK_CANCREGISTER.aRegNumber"/></para>
		/// </summary>
		public static readonly StepString siaRegNumber = new StepString(aRegNumber);

		/// <summary>
		/// <para>StepObject на Регион проживания</para>
		/// <para><see cref="ONK_CANCREGISTER.aRegionCode"/></para>
		/// </summary>
		public static readonly StepString siaRegionCode = new StepString(aRegionCode);

		/// <summary>
		/// <para>StepObject на Адрес проживания</para>
		/// <para><see cref="ONK_CANCREGISTER.aAddress"/></para>
		/// </summary>
		public static readonly StepString siaAddress = new StepString(aAddress);

		/// <summary>
		/// <para>StepObject на Серия полиса</para>
		/// <para><see cref="ONK_CANCREGISTER.aOnkPolicySeries"/></para>
		/// </summary>
		public static readonly StepString siaOnkPolicySeries = new StepString(aOnkPolicySeries);

		/// <summary>
		/// <para>StepObject на Номер полиса</para>
		/// <para><see cref="ONK_CANCREGISTER.aOnkPolicyNumber"/></para>
		/// </summary>
		public static readonly StepString siaOnkPolicyNumber = new StepString(aOnkPolicyNumber);

		/// <summary>
		/// <para>StepObject на Имя</para>
		/// <para><see cref="ONK_CANCREGISTER.aIm"/></para>
		/// </summary>
		public static readonly StepString siaIm = new StepString(aIm);

		/// <summary>
		/// <para>StepObject на Фамилия</para>
		/// <para><see cref="ONK_CANCREGISTER.aFam"/></para>
		/// </summary>
		public static readonly StepString siaFam = new StepString(aFam);

		/// <summary>
		/// <para>StepObject на Отчество</para>
		/// <para><see cref="ONK_CANCREGISTER.aOt"/></para>
		/// </summary>
		public static readonly StepString siaOt = new StepString(aOt);

		/// <summary>
		/// <para>StepObject на Пол</para>
		/// <para><see cref="ONK_CANCREGISTER.pSex"/></para>
		/// </summary>
		public static readonly StepString sipSex = new StepString(pSex);

		/// <summary>
		/// <para>StepObject на Застрахованное лицо</para>
		/// <para><see cref="ONK_CANCREGISTER.pInsured"/></para>
		/// </summary>
		public static readonly StepString sipInsured = new StepString(pInsured);

		/// <summary>
		/// <para>StepObject на Диагнз</para>
		/// <para><see cref="ONK_CANCREGISTER.cOnkCancregisterDiagnosiss"/></para>
		/// </summary>
		public static readonly StepString sicOnkCancregisterDiagnosiss = new StepString(cOnkCancregisterDiagnosiss);

		/// <summary>
		/// <para>StepObject на Взятие на учет</para>
		/// <para><see cref="ONK_CANCREGISTER.cOnkCancregisterAccountingTakes"/></para>
		/// </summary>
		public static readonly StepString sicOnkCancregisterAccountingTakes = new StepString(cOnkCancregisterAccountingTakes);

		/// <summary>
		/// <para>StepObject на Снятие с учета</para>
		/// <para><see cref="ONK_CANCREGISTER.cOnkCancregisterAccountingRemovals"/></para>
		/// </summary>
		public static readonly StepString sicOnkCancregisterAccountingRemovals = new StepString(cOnkCancregisterAccountingRemovals);
		/// <summary>
		/// LastName, FirstName and Patronymic map the Fam, Im and Ot fields onto the person-info
		/// interface. They are read independently of FullName, and nothing here keeps the two in
		/// sync.
		/// </summary>
		public string LastName => Fam.Value;

		public string FirstName => Im.Value;

		public string Patronymic => Ot.Value;

		/// <summary>
		/// BirthDate?.Value gives null when the field accessor itself returns null. An empty date
		/// field gives whatever DateTimeField.Value returns for it.
		/// </summary>
		public DateTime? Birthday => BirthDate?.Value;

		/// <summary>
		/// PolicySeries and PolicyNumber expose OnkPolicySeries and OnkPolicyNumber to the OMS-info
		/// interface unchanged.
		/// </summary>
		public string PolicySeries => OnkPolicySeries.Value;

		public string PolicyNumber => OnkPolicyNumber.Value;

		/// <summary>
		/// IProvidePersonInfo gender, derived from the linked sex reference and not stored on this
		/// entity.
		/// </summary>
		public Gender? Gender
		{
			get
			{
				// Reads the IDPOL attribute of the linked V005_SEX through the path Sex -> IDPOL
				// instead of dereferencing Sex. The cast to int? means a missing sex or an empty
				// IDPOL gives null. A non-int value would make the cast throw.
				int? idpol = (int?)GetAttribute(new Path(new ILexem[] { sipSex, V005_SEX.siaIDPOL }));
				// The numeric IDPOL value is converted to Gender directly, so this only works
				// while the IDPOL codes match the Gender enum's underlying values. A code with no
				// matching member still converts, to an unnamed enum value.
				return (Gender?)idpol;
			}
		}

		/// <summary>
		/// This entity has no policy type attribute, so the interface member always returns null.
		/// </summary>
		public int? PolicyType => null;

		/// <summary>
		/// This entity has no insurer code attribute, so the interface member always returns null.
		/// </summary>
		public string SmoCode => null;

		#endregion
	}
	#endregion

	#region Entity 

	// <summary>
	/// <para>Entity: ONK_CANCREGISTER_ACCOUNTING_REMOVAL</para>
	/// <para></para>
	/// </summary>
	[System.Serializable]
	public class ONK_CANCREGISTER_ACCOUNTING_REMOVAL : ISZLDataObject
	{
		#region Members

		/// <summary>
		/// Идентификатор
		/// </summary>
		public const string aOnkCancregisterAccountingRemovalID = "OnkCancregisterAccountingRemovalID"; //Обязательно для ключевого поля
		/// <summary>
		/// Дата
		/// </summary>
		public const string aDate = "Date";
		/// <summary>
		/// Код
		/// </summary>
		public const string aCode = "Code";
		/// <summary>
		/// Канцрегистр ONK_CANCREGISTER
		/// </summary>
		public const string pOnkCancregister = "OnkCancregister";

		#endregion

		#region Events

		#endregion

		#region Static Methods/Properties

		/// <summary>
		/// Описание сущности
		/// </summary>
		public new const string ObjectDescription = "Снятие с учета";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL." + nameof(ONK_CANCREGISTER_ACCOUNTING_REMOVAL);

		#endregion

		#region Constructors

		/// <summary>
		/// Открытие пустого экземпляра
		/// </summary>
		public ONK_CANCREGISTER_ACCOUNTING_REMOVAL() : base(_Entity) { }

		/// <summary>
		/// Used by KernelGetObject() to make a blank copy under the same data name.
		/// </summary>
		protected ONK_CANCREGISTER_ACCOUNTING_REMOVAL(string DataName) : base(DataName) { }

		/// <summary>
		/// Framework constructor for creating an instance by description, apartment and primary
		/// key.
		/// </summary>
		protected ONK_CANCREGISTER_ACCOUNTING_REMOVAL(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		/// <summary>
		/// Deserialization constructor required by [Serializable].
		/// </summary>
		protected ONK_CANCREGISTER_ACCOUNTING_REMOVAL(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		#region KernelGetObject

		/// <summary>
		/// Factory overrides so framework-created objects are of this type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) =>
			new ONK_CANCREGISTER_ACCOUNTING_REMOVAL(od, apartment, pkValue);

		protected override BaseObject KernelGetObject() => new ONK_CANCREGISTER_ACCOUNTING_REMOVAL(DataName);

		#endregion

		#region Getting instance

		/// <summary>
		/// Идентификатор
		/// </summary>
		public GuidField OnkCancregisterAccountingRemovalID => (GuidField)Fields[aOnkCancregisterAccountingRemovalID];

		/// <summary>
		/// Дата
		/// </summary>
		public DateTimeField Date => (DateTimeField)Fields[aDate];

		/// <summary>
		/// Код
		/// </summary>
		public IntField Code => (IntField)Fields[aCode];

		/// <summary>
		/// Канцрегистр ONK_CANCREGISTER
		/// </summary>
		public ONK_CANCREGISTER OnkCancregister
		{
			// The stored reference is the parent registry record. It must hold an ONK_CANCREGISTER
			// or null.
			get => (ONK_CANCREGISTER)Fields[pOnkCancregister].Value;
			set => Fields[pOnkCancregister].Value = value;
		}

		/// <summary>
		/// Возвращает или создает экземпляр объекта ONK_CANCREGISTER_ACCOUNTING_REMOVAL
		/// </summary>
		/// <param name="isNew">При true создает новый экземпляр. При false создает и загружает данные из бд по умолчанию.</param>
		/// <param name="apartment">Подразделение в котором создается экземпляр. При NULL создается экземпляр как ServerApartment или как ClientApartment</param>
		public static ONK_CANCREGISTER_ACCOUNTING_REMOVAL GetInstance(bool isNew = true, Apartment apartment = null)
		=> apartment is null
				? (ONK_CANCREGISTER_ACCOUNTING_REMOVAL)BaseObject.GetInstance(_Entity, isNew)
				: (ONK_CANCREGISTER_ACCOUNTING_REMOVAL)apartment.GetInstance(_Entity, isNew);

		/// <summary>
		/// Создает экземпляр объекта ONK_CANCREGISTER_ACCOUNTING_REMOVAL
		/// </summary>
		public static ONK_CANCREGISTER_ACCOUNTING_REMOVAL GetInstance(object primaryKey, Apartment apartment = null)
		=> apartment is null
				? (ONK_CANCREGISTER_ACCOUNTING_REMOVAL)BaseObject.GetInstance(_Entity, primaryKey)
				: (ONK_CANCREGISTER_ACCOUNTING_REMOVAL)apartment.GetInstance(_Entity, primaryKey);

		#endregion

		#region StepObjects

		/// <summary>
		/// <para>StepObject на Идентификатор</para>
		/// <para><see cref="ONK_CANCREGISTER_ACCOUNTING_REMOVAL.aOnkCancregisterAccountingRemovalID"/></para>
		/// </summary>
		public static readonly StepString siaOnkCancregisterAccountingRemovalID = new StepString(aOnkCancregisterAccountingRemovalID);

		/// <summary>
		/// <para>StepObject на Дата</para>
		/// <para><see cref="ONK_CANCREGISTER_ACCOUNTING_REMOVAL.aDate"/></para>
		/// </summary>
		public static readonly StepString siaDate = new StepString(aDate);

		/// <summary>
		/// <para>StepObject на Код</para>
		/// <para><see cref="ONK_CANCREGISTER_ACCOUNTING_REMOVAL.aCode"/></para>
		/// </summary>
		public static readonly StepString siaCode = new StepString(aCode);

		/// <summary>
		/// <para>StepObject на Канцрегистр ONK_CANCREGISTER</para>
		/// <para><see cref="ONK_CANCREGISTER_ACCOUNTING_REMOVAL.pOnkCancregister"/></para>
		/// </summary>
		public static readonly StepString sipOnkCancregister = new StepString(pOnkCancregister);

		#endregion
	}
	#endregion

	#region Entity 

	// <summary>
	/// <para>Entity: ONK_CANCREGISTER_ACCOUNTING_TAKE</para>
	/// <para></para>
	/// </summary>
	[System.Serializable]
	public class ONK_CANCREGISTER_ACCOUNTING_TAKE : ISZLDataObject
	{
		#region Members

		/// <summary>
		/// Идентификатор
		/// </summary>
		public const string aOnkCancregisterAccountingTakeID = "OnkCancregisterAccountingTakeID"; //Обязательно для ключевого поля
		/// <summary>
		/// Дата
		/// </summary>
		public const string aDate = "Date";
		/// <summary>
		/// Код
		/// </summary>
		public const string aCode = "Code";
		/// <summary>
		/// Канцрегистр ONK_CANCREGISTER
		/// </summary>
		public const string pOnkCancregister = "OnkCancregister";

		#endregion

		#region Events

		#endregion

		#region Static Methods/Properties

		/// <summary>
		/// Описание сущности
		/// </summary>
		public new const string ObjectDescription = "Взятие на учет";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL." + nameof(ONK_CANCREGISTER_ACCOUNTING_TAKE);

		#endregion

		#region Constructors

		/// <summary>
		/// Открытие пустого экземпляра
		/// </summary>
		public ONK_CANCREGISTER_ACCOUNTING_TAKE() : base(_Entity) { }

		/// <summary>
		/// Used by KernelGetObject() to make a blank copy under the same data name.
		/// </summary>
		protected ONK_CANCREGISTER_ACCOUNTING_TAKE(string DataName) : base(DataName) { }

		/// <summary>
		/// Framework constructor for creating an instance by description, apartment and primary
		/// key.
		/// </summary>
		protected ONK_CANCREGISTER_ACCOUNTING_TAKE(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		/// <summary>
		/// Deserialization constructor required by [Serializable].
		/// </summary>
		protected ONK_CANCREGISTER_ACCOUNTING_TAKE(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		#region KernelGetObject

		/// <summary>
		/// Factory overrides so framework-created objects are of this type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) =>
			new ONK_CANCREGISTER_ACCOUNTING_TAKE(od, apartment, pkValue);

		protected override BaseObject KernelGetObject() => new ONK_CANCREGISTER_ACCOUNTING_TAKE(DataName);

		#endregion

		#region Getting instance

		/// <summary>
		/// Идентификатор
		/// </summary>
		public GuidField OnkCancregisterAccountingTakeID => (GuidField)Fields[aOnkCancregisterAccountingTakeID];

		/// <summary>
		/// Дата
		/// </summary>
		public DateTimeField Date => (DateTimeField)Fields[aDate];

		/// <summary>
		/// Код
		/// </summary>
		public IntField Code => (IntField)Fields[aCode];

		/// <summary>
		/// Канцрегистр ONK_CANCREGISTER
		/// </summary>
		public ONK_CANCREGISTER OnkCancregister
		{
			// The stored reference is the parent registry record. It must hold an ONK_CANCREGISTER
			// or null.
			get => (ONK_CANCREGISTER)Fields[pOnkCancregister].Value;
			set => Fields[pOnkCancregister].Value = value;
		}

		/// <summary>
		/// Возвращает или создает экземпляр объекта ONK_CANCREGISTER_ACCOUNTING_TAKE
		/// </summary>
		/// <param name="isNew">При true создает новый экземпляр. При false создает и загружает данные из бд по умолчанию.</param>
		/// <param name="apartment">Подразделение в котором создается экземпляр. При NULL создается экземпляр как ServerApartment или как ClientApartment</param>
		public static ONK_CANCREGISTER_ACCOUNTING_TAKE GetInstance(bool isNew = true, Apartment apartment = null)
		=> apartment is null
				? (ONK_CANCREGISTER_ACCOUNTING_TAKE)BaseObject.GetInstance(_Entity, isNew)
				: (ONK_CANCREGISTER_ACCOUNTING_TAKE)apartment.GetInstance(_Entity, isNew);

		/// <summary>
		/// Создает экземпляр объекта ONK_CANCREGISTER_ACCOUNTING_TAKE
		/// </summary>
		public static ONK_CANCREGISTER_ACCOUNTING_TAKE GetInstance(object primaryKey, Apartment apartment = null)
		=> apartment is null
				? (ONK_CANCREGISTER_ACCOUNTING_TAKE)BaseObject.GetInstance(_Entity, primaryKey)
				: (ONK_CANCREGISTER_ACCOUNTING_TAKE)apartment.GetInstance(_Entity, primaryKey);

		#endregion

		#region StepObjects

		/// <summary>
		/// <para>StepObject на Идентификатор</para>
		/// <para><see cref="ONK_CANCREGISTER_ACCOUNTING_TAKE.aOnkCancregisterAccountingTakeID"/></para>
		/// </summary>
		public static readonly StepString siaOnkCancregisterAccountingTakeID = new StepString(aOnkCancregisterAccountingTakeID);

		/// <summary>
		/// <para>StepObject на Дата</para>
		/// <para><see cref="ONK_CANCREGISTER_ACCOUNTING_TAKE.aDate"/></para>
		/// </summary>
		public static readonly StepString siaDate = new StepString(aDate);

		/// <summary>
		/// <para>StepObject на Код</para>
		/// <para><see cref="ONK_CANCREGISTER_ACCOUNTING_TAKE.aCode"/></para>
		/// </summary>
		public static readonly StepString siaCode = new StepString(aCode);

		/// <summary>
		/// <para>StepObject на Канцрегистр ONK_CANCREGISTER</para>
		/// <para><see cref="ONK_CANCREGISTER_ACCOUNTING_TAKE.pOnkCancregister"/></para>
		/// </summary>
		public static readonly StepString sipOnkCancregister = new StepString(pOnkCancregister);

		#endregion
	}
	#endregion

	#region Entity 

	// <summary>
	/// <para>Entity: ONK_CANCREGISTER_DIAGNOSIS</para>
	/// <para></para>
	/// </summary>
	[System.Serializable]
	public class ONK_CANCREGISTER_DIAGNOSIS : ISZLDataObject
	{
		#region Members

		/// <summary>
		/// Идентификатор
		/// </summary>
		public const string aOnkCancregisterDiagnosisID = "OnkCancregisterDiagnosisID"; //Обязательно для ключевого поля
		/// <summary>
		/// Диагноз (код - MKБ10)
		/// </summary>
		public const string aCode = "Code";
		/// <summary>
		/// Дата установки диагноза
		/// </summary>
		public const string aDate = "Date";
		/// <summary>
		/// Стадия
		/// </summary>
		public const string aStage = "Stage";
		/// <summary>
		/// Канцрегистр ONK_CANCREGISTER
		/// </summary>
		public const string pOnkCancregister = "OnkCancregister";

		#endregion

		#region Events

		#endregion

		#region Static Methods/Properties

		/// <summary>
		/// Описание сущности
		/// </summary>
		public new const string ObjectDescription = "Диагноз";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL." + nameof(ONK_CANCREGISTER_DIAGNOSIS);

		#endregion

		#region Constructors

		/// <summary>
		/// Открытие пустого экземпляра
		/// </summary>
		public ONK_CANCREGISTER_DIAGNOSIS() : base(_Entity) { }

		/// <summary>
		/// Used by KernelGetObject() to make a blank copy under the same data name.
		/// </summary>
		protected ONK_CANCREGISTER_DIAGNOSIS(string DataName) : base(DataName) { }

		/// <summary>
		/// Framework constructor for creating an instance by description, apartment and primary
		/// key.
		/// </summary>
		protected ONK_CANCREGISTER_DIAGNOSIS(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		/// <summary>
		/// Deserialization constructor required by [Serializable].
		/// </summary>
		protected ONK_CANCREGISTER_DIAGNOSIS(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		#region KernelGetObject

		/// <summary>
		/// Factory overrides so framework-created objects are of this type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) =>
			new ONK_CANCREGISTER_DIAGNOSIS(od, apartment, pkValue);

		protected override BaseObject KernelGetObject() => new ONK_CANCREGISTER_DIAGNOSIS(DataName);

		#endregion

		#region Getting instance

		/// <summary>
		/// Идентификатор
		/// </summary>
		public GuidField OnkCancregisterDiagnosisID => (GuidField)Fields[aOnkCancregisterDiagnosisID];

		/// <summary>
		/// Диагноз (код - MKБ10)
		/// </summary>
		public StringField Code => (StringField)Fields[aCode];

		/// <summary>
		/// Дата установки диагноза
		/// </summary>
		public DateTimeField Date => (DateTimeField)Fields[aDate];

		/// <summary>
		/// Стадия
		/// </summary>
		public StringField Stage => (StringField)Fields[aStage];

		/// <summary>
		/// Канцрегистр ONK_CANCREGISTER
		/// </summary>
		public ONK_CANCREGISTER OnkCancregister
		{
			// The stored reference is the parent registry record. It must hold an ONK_CANCREGISTER
			// or null.
			get => (ONK_CANCREGISTER)Fields[pOnkCancregister].Value;
			set => Fields[pOnkCancregister].Value = value;
		}

		/// <summary>
		/// Возвращает или создает экземпляр объекта ONK_CANCREGISTER_DIAGNOSIS
		/// </summary>
		/// <param name="isNew">При true создает новый экземпляр. При false создает и загружает данные из бд по умолчанию.</param>
		/// <param name="apartment">Подразделение в котором создается экземпляр. При NULL создается экземпляр как ServerApartment или как ClientApartment</param>
		public static ONK_CANCREGISTER_DIAGNOSIS GetInstance(bool isNew = true, Apartment apartment = null)
		=> apartment is null
				? (ONK_CANCREGISTER_DIAGNOSIS)BaseObject.GetInstance(_Entity, isNew)
				: (ONK_CANCREGISTER_DIAGNOSIS)apartment.GetInstance(_Entity, isNew);

		/// <summary>
		/// Создает экземпляр объекта ONK_CANCREGISTER_DIAGNOSIS
		/// </summary>
		public static ONK_CANCREGISTER_DIAGNOSIS GetInstance(object primaryKey, Apartment apartment = null)
		=> apartment is null
				? (ONK_CANCREGISTER_DIAGNOSIS)BaseObject.GetInstance(_Entity, primaryKey)
				: (ONK_CANCREGISTER_DIAGNOSIS)apartment.GetInstance(_Entity, primaryKey);

		#endregion

		#region StepObjects

		/// <summary>
		/// <para>StepObject на Идентификатор</para>
		/// <para><see cref="ONK_CANCREGISTER_DIAGNOSIS.aOnkCancregisterDiagnosisID"/></para>
		/// </summary>
		public static readonly StepString siaOnkCancregisterDiagnosisID = new StepString(aOnkCancregisterDiagnosisID);

		/// <summary>
		/// <para>StepObject на Диагноз (код - MKБ10)</para>
		/// <para><see cref="ONK_CANCREGISTER_DIAGNOSIS.aCode"/></para>
		/// </summary>
		public static readonly StepString siaCode = new StepString(aCode);

		/// <summary>
		/// <para>StepObject на Дата установки диагноза</para>
		/// <para><see cref="ONK_CANCREGISTER_DIAGNOSIS.aDate"/></para>
		/// </summary>
		public static readonly StepString siaDate = new StepString(aDate);

		/// <summary>
		/// <para>StepObject на Стадия</para>
		/// <para><see cref="ONK_CANCREGISTER_DIAGNOSIS.aStage"/></para>
		/// </summary>
		public static readonly StepString siaStage = new StepString(aStage);

		/// <summary>
		/// <para>StepObject на Канцрегистр ONK_CANCREGISTER</para>
		/// <para><see cref="ONK_CANCREGISTER_DIAGNOSIS.pOnkCancregister"/></para>
		/// </summary>
		public static readonly StepString sipOnkCancregister = new StepString(pOnkCancregister);

		#endregion
	}
	#endregion
}
