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
	/// Сведения о вскрытии при летальном исходе
	/// </summary>
	[Serializable]
	public class DISSECT
		: ISZLDataObject
		{
		#region Description

		/// <summary>
		/// Identity of Field DissectID
		/// </summary>
		public const string aDissectID = "DissectID";
		/// <summary>
		/// Identity of Field DEATH_DS1
		/// </summary>
		public const string aDEATH_DS1 = "DEATH_DS1";
		/// <summary>
		/// Identity of Field DEATH_DS2
		/// </summary>
		public const string aDEATH_DS2 = "DEATH_DS2";
		/// <summary>
		/// Identity of Field DEATH_DS3
		/// </summary>
		public const string aDEATH_DS3 = "DEATH_DS3";
		/// <summary>
		/// Identity of Field VARIANCE_CAT
		/// </summary>
		public const string aVARIANCE_CAT = "VARIANCE_CAT";
		/// <summary>
		/// Identity of parent SmoActItem
		/// </summary>
		public const string pSmoActItem = "SmoActItem";
		/// <summary>
		/// Identity of collection VarianceReasons
		/// </summary>
		public const string cVarianceReasons = "VarianceReasons";

		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Сведения о вскрытии при летальном исходе";

		/// <summary>
		/// Имя объекта в словаре метаданных базы данных
		/// </summary>
		public const string _Entity = "ISZL.DISSECT";
		#endregion

		#region .ctor

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		public DISSECT():base(_Entity)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected DISSECT(string DataName) 
			: base(DataName)
		{}

		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected DISSECT(IObjectDescription od, Apartment apartment, object pkValue) 
			: base(od, apartment, pkValue)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected DISSECT(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{}
		#endregion

		#region Overriden base class methods

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// GetInstance casts the object it receives to DISSECT with an explicit cast. So this
			// override must return a DISSECT or a subclass, or that cast throws
			// InvalidCastException.
			return new DISSECT(od, apartment, pkValue);
		}

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			// Passes this.DataName rather than _Entity. An instance built through the protected
			// name constructor therefore yields a new object under that same data name, not under
			// "ISZL.DISSECT".
			return new DISSECT(this.DataName);
		}
		#endregion

		#region Generated code section
	
		/// <summary>
		/// Field DissectID
		/// </summary>
		public GuidField DissectID
		{
			// The field is looked up by the string in aDissectID, so renaming the constant changes
			// the key. The explicit cast throws InvalidCastException if the field registered under
			// that name is not a GuidField. The same applies to every field getter below.
			get {return (GuidField)Fields[aDissectID];}
		}

		/// <summary>
		/// Field DEATH_DS1
		/// </summary>
		public StringField DEATH_DS1
		{
			get {return (StringField)Fields[aDEATH_DS1];}
		}

		/// <summary>
		/// Field DEATH_DS2
		/// </summary>
		public StringField DEATH_DS2
		{
			get {return (StringField)Fields[aDEATH_DS2];}
		}

		/// <summary>
		/// Field DEATH_DS3
		/// </summary>
		public StringField DEATH_DS3
		{
			get {return (StringField)Fields[aDEATH_DS3];}
		}

		/// <summary>
		/// Field VARIANCE_CAT
		/// </summary>
		public IntField VARIANCE_CAT
		{
			get {return (IntField)Fields[aVARIANCE_CAT];}
		}

		/// <summary>
		/// Parent field SmoActItem
		/// </summary>
		public SMO_ACT_ITEM SmoActItem
		{
			// Returns the field's Value, not the field itself as the collection getter does. A
			// Value of any other type throws InvalidCastException here.
			get { return (SMO_ACT_ITEM)Fields[pSmoActItem].Value; }
			// Writes straight into the field's Value; this property adds no checks of its own.
			set { Fields[pSmoActItem].Value = value; }
		}

		/// <summary>
		/// Collection VarianceReasons
		/// </summary>
		public ChildList VarianceReasons
		{
			// Casts the field object itself, so the entry named cVarianceReasons must be a
			// ChildList.
			get { return (ChildList)Fields[cVarianceReasons]; }
		}

		/// <summary>
		/// Function use to get new instance and add new row to database. Use when need to insert new object to database.
		/// <para/>
		/// Функция используется для получения нового экземпляра объекта и добавления новой записи в базу данных. Используется в случаях когда необходимо добавить новую запись в базу данных.
		/// </summary>
		public static DISSECT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to the static BaseObject.GetInstance; otherwise the
			// given apartment creates the object. Calling GetInstance() with no arguments binds
			// here with isNew true, and so does GetInstance(true), because bool is an exact match.
			if (apartment == null)
				return (DISSECT)BaseObject.GetInstance(_Entity, isNew);
			else
				return (DISSECT)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Функция используется для загрузки экземпляра объекта из базы данных по первичному ключу
		/// </summary>
		public static DISSECT GetInstance(object primaryKey, Apartment apartment = null)
		{
			// An argument whose static type is bool binds to the isNew overload instead. A key
			// must be of another type or be cast to object to reach this method.
			if (apartment == null)
				return (DISSECT)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (DISSECT)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Name components
		/// <summary>
		/// Component of Field DissectID
		/// </summary>
		public static readonly StepString siaDissectID = new StepString(aDissectID);
		/// <summary>
		/// Component of Field DEATH_DS1
		/// </summary>
		public static readonly StepString siaDEATH_DS1 = new StepString(aDEATH_DS1);
		/// <summary>
		/// Component of Field DEATH_DS2
		/// </summary>
		public static readonly StepString siaDEATH_DS2 = new StepString(aDEATH_DS2);
		/// <summary>
		/// Component of Field DEATH_DS3
		/// </summary>
		public static readonly StepString siaDEATH_DS3 = new StepString(aDEATH_DS3);
		/// <summary>
		/// Component of Field VARIANCE_CAT
		/// </summary>
		public static readonly StepString siaVARIANCE_CAT = new StepString(aVARIANCE_CAT);
		/// <summary>
		/// Component of Parent SmoActItem
		/// </summary>
		public static readonly StepString sipSmoActItem = new StepString(pSmoActItem);
		/// <summary>
		/// Component of Collection VarianceReasons
		/// </summary>
		public static readonly StepString sicVarianceReasons = new StepString(cVarianceReasons);
		#endregion
	}
	#endregion
}	
