using System;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Common.Entities;
using PriteTra.Common.Fields;
using PriteTra.Common.Data;
using PriteTra.Expression;
using PriteTra.Expression.SelectExpression;
using PriteTra.Common.Collections;
using ISZL.Entities;
using System.Runtime.Serialization;
using ZENDEZO.EntityConfig;
using ZENDEZO.EntityConfig.Interfaces;

namespace ISZL.Entities
{
	#region Data object

	/// <summary>
	/// Классификатор причин отказа в оплате медицинской помощи
	/// </summary>
	[Serializable]
	public class F014_DENY_REASON
		: ISZLDataObject
		{
		#region Description

		/// <summary>
		/// Identity of Field F014DenyReasonID
		/// </summary>
		public const string aF014DenyReasonID = "F014DenyReasonID";
		/// <summary>
		/// Identity of Field Kod
		/// </summary>
		public const string aKod = "Kod";
		/// <summary>
		/// Identity of Field IDVID
		/// </summary>
		public const string aIDVID = "IDVID";
		/// <summary>
		/// Identity of Field Naim
		/// </summary>
		public const string aNaim = "Naim";
		/// <summary>
		/// Identity of Field Osn
		/// </summary>
		public const string aOsn = "Osn";
		/// <summary>
		/// Identity of Field Komment
		/// </summary>
		public const string aKomment = "Komment";
		/// <summary>
		/// Identity of Field KodPG
		/// </summary>
		public const string aKodPG = "KodPG";
		/// <summary>
		/// Identity of Field DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// Identity of Field DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// Identity of Field GroupName
		/// </summary>
		public const string aGroupName = "GroupName";
		/// <summary>
		/// Identity of Field ChargeSize
		/// </summary>
		public const string aChargeSize = "ChargeSize";
		/// <summary>
		/// Identity of Field MEKCode
		/// </summary>
		public const string aMEKCode = "MEKCode";
		/// <summary>
		/// Identity of Field MEECode
		/// </summary>
		public const string aMEECode = "MEECode";
		/// <summary>
		/// Identity of Field EKMPCode
		/// </summary>
		public const string aEKMPCode = "EKMPCode";
		/// <summary>
		/// Identity of Field Code
		/// </summary>
		public const string aCode = "Code";
		/// <summary>
		/// Identity of Field K_NO
		/// </summary>
		public const string aK_NO = "K_NO";
		/// <summary>
		/// Identity of Field K_SH
		/// </summary>
		public const string aK_SH = "K_SH";
		/// <summary>
		/// Identity of choice field DenyType
		/// </summary>
		public const string chDenyType = "DenyType";
		/// <summary>
		/// Identity of choice field DenyForm
		/// </summary>
		public const string chDenyForm = "DenyForm";

		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Классификатор причин отказа в оплате медицинской помощи";

		/// <summary>
		/// Имя объекта в словаре метаданных базы данных
		/// </summary>
		public const string _Entity = "ISZL.F014_DENY_REASON";
		#endregion

		#region .ctor

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		public F014_DENY_REASON():base(_Entity)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected F014_DENY_REASON(string DataName) 
			: base(DataName)
		{}

		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected F014_DENY_REASON(IObjectDescription od, Apartment apartment, object pkValue) 
			: base(od, apartment, pkValue)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected F014_DENY_REASON(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{}
		#endregion

		#region Overriden base class methods

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// GetInstance casts the returned object to F014_DENY_REASON explicitly. This override
			// must produce that type or a subclass, or the cast throws InvalidCastException.
			return new F014_DENY_REASON(od, apartment, pkValue);
		}

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			// Passes this.DataName rather than _Entity, so an instance created under another data
			// name through the protected constructor keeps that name in the objects it produces.
			return new F014_DENY_REASON(this.DataName);
		}
		#endregion

		#region Generated code section
		/// <summary>
		/// Допустимые значения DenyForm
		/// </summary>
		public static class _DenyForm
		{
			/// <summary>
			///   	Не определен
			/// </summary>
			public const int _0 = 0;
			/// <summary>
			///   	СМО
			/// </summary>
			public const int _1 = 1;
			/// <summary>
			///   	ФОМС
			/// </summary>
			public const int _2 = 2;
			/// <summary>
			///   	МЭЭ
			/// </summary>
			public const int _3 = 3;
		}
		/// <summary>
		/// Допустимые значения DenyType
		/// </summary>
		public static class _DenyType
		{
			/// <summary>
			///   	ОМС
			/// </summary>
			public const int _1 = 1;
			/// <summary>
			///   	Информация не подлежит оплате
			/// </summary>
			public const int _2 = 2;
			/// <summary>
			///   	Возврат средств
			/// </summary>
			public const int _4 = 4;
		}

		/// <summary>
		/// Field F014DenyReasonID
		/// </summary>
		public IntField F014DenyReasonID
		{
			// Unlike the Guid identifiers of the other entities here, this one is an IntField. The
			// lookup is by the string in aF014DenyReasonID, and a stored field of another type
			// throws InvalidCastException, as in every getter below.
			get {return (IntField)Fields[aF014DenyReasonID];}
		}

		/// <summary>
		/// Field Kod
		/// </summary>
		public IntField Kod
		{
			// Kod is an IntField, while Code further down is a StringField. They are separate
			// fields under different names, and neither getter reads the other.
			get {return (IntField)Fields[aKod];}
		}

		/// <summary>
		/// Field IDVID
		/// </summary>
		public IntField IDVID
		{
			get {return (IntField)Fields[aIDVID];}
		}

		/// <summary>
		/// Field Naim
		/// </summary>
		public StringField Naim
		{
			get {return (StringField)Fields[aNaim];}
		}

		/// <summary>
		/// Field Osn
		/// </summary>
		public StringField Osn
		{
			get {return (StringField)Fields[aOsn];}
		}

		/// <summary>
		/// Field Komment
		/// </summary>
		public StringField Komment
		{
			get {return (StringField)Fields[aKomment];}
		}

		/// <summary>
		/// Field KodPG
		/// </summary>
		public StringField KodPG
		{
			get {return (StringField)Fields[aKodPG];}
		}

		/// <summary>
		/// Field DATEBEG
		/// </summary>
		public DateTimeField DATEBEG
		{
			// DATEBEG and DATEEND are separate DateTimeFields. This class does not check their
			// order.
			get {return (DateTimeField)Fields[aDATEBEG];}
		}

		/// <summary>
		/// Field DATEEND
		/// </summary>
		public DateTimeField DATEEND
		{
			get {return (DateTimeField)Fields[aDATEEND];}
		}

		/// <summary>
		/// Field GroupName
		/// </summary>
		public StringField GroupName
		{
			get {return (StringField)Fields[aGroupName];}
		}

		/// <summary>
		/// Field ChargeSize
		/// </summary>
		public DecimalField ChargeSize
		{
			// ChargeSize, K_NO and K_SH are DecimalFields. Casting any of them to IntField or
			// StringField would throw InvalidCastException.
			get {return (DecimalField)Fields[aChargeSize];}
		}

		/// <summary>
		/// Field MEKCode
		/// </summary>
		public StringField MEKCode
		{
			// MEKCode, MEECode and EKMPCode are three independent StringFields. Nothing in this
			// class requires any of them to be set.
			get {return (StringField)Fields[aMEKCode];}
		}

		/// <summary>
		/// Field MEECode
		/// </summary>
		public StringField MEECode
		{
			get {return (StringField)Fields[aMEECode];}
		}

		/// <summary>
		/// Field EKMPCode
		/// </summary>
		public StringField EKMPCode
		{
			get {return (StringField)Fields[aEKMPCode];}
		}

		/// <summary>
		/// Field Code
		/// </summary>
		public StringField Code
		{
			get {return (StringField)Fields[aCode];}
		}

		/// <summary>
		/// Field K_NO
		/// </summary>
		public DecimalField K_NO
		{
			get {return (DecimalField)Fields[aK_NO];}
		}

		/// <summary>
		/// Field K_SH
		/// </summary>
		public DecimalField K_SH
		{
			get {return (DecimalField)Fields[aK_SH];}
		}

		/// <summary>
		/// Field DenyType
		/// </summary>
		public ChoiceField DenyType
		{
			// The named values for this choice are the constants in _DenyType: 1, 2 and 4. No
			// constant exists for 0 or 3, so only those three values have names here.
			get {return (ChoiceField)Fields[chDenyType];}
		}

		/// <summary>
		/// Field DenyForm
		/// </summary>
		public ChoiceField DenyForm
		{
			// The named values come from _DenyForm, 0 through 3. Here 0 is itself a named member,
			// unlike in _DenyType, which starts at 1.
			get {return (ChoiceField)Fields[chDenyForm];}
		}

		/// <summary>
		/// Function use to get new instance and add new row to database. Use when need to insert new object to database.
		/// <para/>
		/// Функция используется для получения нового экземпляра объекта и добавления новой записи в базу данных. Используется в случаях когда необходимо добавить новую запись в базу данных.
		/// </summary>
		public static F014_DENY_REASON GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to the static BaseObject.GetInstance, otherwise the
			// apartment creates the object. GetInstance() with no arguments binds here with isNew
			// true, and so does GetInstance(false), because bool matches exactly.
			if (apartment == null)
				return (F014_DENY_REASON)BaseObject.GetInstance(_Entity, isNew);
			else
				return (F014_DENY_REASON)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Функция используется для загрузки экземпляра объекта из базы данных по первичному ключу
		/// </summary>
		public static F014_DENY_REASON GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A call such as GetInstance(5) binds here, because int has no implicit conversion to
			// bool. A bool-typed argument would go to the isNew overload instead.
			if (apartment == null)
				return (F014_DENY_REASON)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (F014_DENY_REASON)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Name components
		/// <summary>
		/// Component of Field F014DenyReasonID
		/// </summary>
		public static readonly StepString siaF014DenyReasonID = new StepString(aF014DenyReasonID);
		/// <summary>
		/// Component of Field Kod
		/// </summary>
		public static readonly StepString siaKod = new StepString(aKod);
		/// <summary>
		/// Component of Field IDVID
		/// </summary>
		public static readonly StepString siaIDVID = new StepString(aIDVID);
		/// <summary>
		/// Component of Field Naim
		/// </summary>
		public static readonly StepString siaNaim = new StepString(aNaim);
		/// <summary>
		/// Component of Field Osn
		/// </summary>
		public static readonly StepString siaOsn = new StepString(aOsn);
		/// <summary>
		/// Component of Field Komment
		/// </summary>
		public static readonly StepString siaKomment = new StepString(aKomment);
		/// <summary>
		/// Component of Field KodPG
		/// </summary>
		public static readonly StepString siaKodPG = new StepString(aKodPG);
		/// <summary>
		/// Component of Field DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// Component of Field DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// Component of Field GroupName
		/// </summary>
		public static readonly StepString siaGroupName = new StepString(aGroupName);
		/// <summary>
		/// Component of Field ChargeSize
		/// </summary>
		public static readonly StepString siaChargeSize = new StepString(aChargeSize);
		/// <summary>
		/// Component of Field MEKCode
		/// </summary>
		public static readonly StepString siaMEKCode = new StepString(aMEKCode);
		/// <summary>
		/// Component of Field MEECode
		/// </summary>
		public static readonly StepString siaMEECode = new StepString(aMEECode);
		/// <summary>
		/// Component of Field EKMPCode
		/// </summary>
		public static readonly StepString siaEKMPCode = new StepString(aEKMPCode);
		/// <summary>
		/// Component of Field Code
		/// </summary>
		public static readonly StepString siaCode = new StepString(aCode);
		/// <summary>
		/// Component of Field K_NO
		/// </summary>
		public static readonly StepString siaK_NO = new StepString(aK_NO);
		/// <summary>
		/// Component of Field K_SH
		/// </summary>
		public static readonly StepString siaK_SH = new StepString(aK_SH);
		/// <summary>
		/// Component of choice field DenyType
		/// </summary>
		public static readonly StepString sichDenyType = new StepString(chDenyType);
		/// <summary>
		/// Component of choice field DenyForm
		/// </summary>
		public static readonly StepString sichDenyForm = new StepString(chDenyForm);
		#endregion
	}
	#endregion
}	
