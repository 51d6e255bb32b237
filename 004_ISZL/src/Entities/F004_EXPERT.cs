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
	/// Реестр экспертов качества медицинской помощи 
	/// </summary>
	[Serializable]
	public class F004_EXPERT
		: ISZLDataObject
		{
		#region Description

		/// <summary>
		/// Identity of Field N_EXPERT
		/// </summary>
		public const string aN_EXPERT = "N_EXPERT";
		/// <summary>
		/// Identity of Field TF_OKATO
		/// </summary>
		public const string aTF_OKATO = "TF_OKATO";
		/// <summary>
		/// Identity of Field FAM
		/// </summary>
		public const string aFAM = "FAM";
		/// <summary>
		/// Identity of Field IM
		/// </summary>
		public const string aIM = "IM";
		/// <summary>
		/// Identity of Field OT
		/// </summary>
		public const string aOT = "OT";
		/// <summary>
		/// Identity of Field SNILS
		/// </summary>
		public const string aSNILS = "SNILS";
		/// <summary>
		/// Identity of Field DR
		/// </summary>
		public const string aDR = "DR";
		/// <summary>
		/// Identity of choice field ExpertType
		/// </summary>
		public const string chExpertType = "ExpertType";
		/// <summary>
		/// Identity of collection ExpertSpecialitys
		/// </summary>
		public const string cExpertSpecialitys = "ExpertSpecialitys";
		/// <summary>
		/// Identity of collection SchetSluchSankExps
		/// </summary>
		public const string cSchetSluchSankExps = "SchetSluchSankExps";

		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Реестр экспертов качества медицинской помощи ";

		/// <summary>
		/// Имя объекта в словаре метаданных базы данных
		/// </summary>
		public const string _Entity = "ISZL.F004_EXPERT";
		#endregion

		#region .ctor

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		public F004_EXPERT():base(_Entity)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected F004_EXPERT(string DataName) 
			: base(DataName)
		{}

		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected F004_EXPERT(IObjectDescription od, Apartment apartment, object pkValue) 
			: base(od, apartment, pkValue)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected F004_EXPERT(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{}
		#endregion

		#region Overriden base class methods

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// GetInstance casts the returned object to F004_EXPERT explicitly. This override must
			// return that type or a subclass, or the cast throws InvalidCastException.
			return new F004_EXPERT(od, apartment, pkValue);
		}

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			// Uses this.DataName instead of _Entity, so an instance created under another data
			// name through the protected constructor produces objects under that same name.
			return new F004_EXPERT(this.DataName);
		}
		#endregion

		#region Generated code section
		/// <summary>
		/// Определения типа эксперта
		/// </summary>
		public static class _ExpertType
		{
			/// <summary>
			///   	Врач-эксперт
			/// </summary>
			public const int _1 = 1;
			/// <summary>
			///   	Член РЭК
			/// </summary>
			public const int _2 = 2;
		}

		/// <summary>
		/// Field N_EXPERT
		/// </summary>
		public StringField N_EXPERT
		{
			// Looked up by the string in aN_EXPERT; renaming the constant changes the key. Unlike
			// the other entities here, this class declares no GuidField, and its first field is a
			// StringField. The cast throws InvalidCastException on a type mismatch, as in every
			// getter below.
			get {return (StringField)Fields[aN_EXPERT];}
		}

		/// <summary>
		/// Field TF_OKATO
		/// </summary>
		public StringField TF_OKATO
		{
			get {return (StringField)Fields[aTF_OKATO];}
		}

		/// <summary>
		/// Field FAM
		/// </summary>
		public StringField FAM
		{
			get {return (StringField)Fields[aFAM];}
		}

		/// <summary>
		/// Field IM
		/// </summary>
		public StringField IM
		{
			get {return (StringField)Fields[aIM];}
		}

		/// <summary>
		/// Field OT
		/// </summary>
		public StringField OT
		{
			get {return (StringField)Fields[aOT];}
		}

		/// <summary>
		/// Field SNILS
		/// </summary>
		public StringField SNILS
		{
			get {return (StringField)Fields[aSNILS];}
		}

		/// <summary>
		/// Field DR
		/// </summary>
		public DateTimeField DR
		{
			// DR is the only DateTimeField of this entity; the name fields before it are
			// StringFields.
			get {return (DateTimeField)Fields[aDR];}
		}

		/// <summary>
		/// Field ExpertType
		/// </summary>
		public ChoiceField ExpertType
		{
			// The named values for this choice are the constants in _ExpertType, 1 and 2. No
			// constant is declared for 0, so compare against those two rather than against a
			// default.
			get {return (ChoiceField)Fields[chExpertType];}
		}

		/// <summary>
		/// Collection ExpertSpecialitys
		/// </summary>
		public ChildList ExpertSpecialitys
		{
			// Casts the field object itself, so the entry named cExpertSpecialitys must be a
			// ChildList. EXPERT_SPECIALITY holds the matching parent field F004Expert.
			get { return (ChildList)Fields[cExpertSpecialitys]; }
		}

		/// <summary>
		/// Collection SchetSluchSankExps
		/// </summary>
		public ChildList SchetSluchSankExps
		{
			// Also cast directly to ChildList; a field under cSchetSluchSankExps of any other type
			// throws InvalidCastException.
			get { return (ChildList)Fields[cSchetSluchSankExps]; }
		}

		/// <summary>
		/// Function use to get new instance and add new row to database. Use when need to insert new object to database.
		/// <para/>
		/// Функция используется для получения нового экземпляра объекта и добавления новой записи в базу данных. Используется в случаях когда необходимо добавить новую запись в базу данных.
		/// </summary>
		public static F004_EXPERT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment uses the static BaseObject.GetInstance, otherwise the apartment
			// creates the object. GetInstance() with no arguments binds here with isNew true, and
			// a bool argument always prefers this overload.
			if (apartment == null)
				return (F004_EXPERT)BaseObject.GetInstance(_Entity, isNew);
			else
				return (F004_EXPERT)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Функция используется для загрузки экземпляра объекта из базы данных по первичному ключу
		/// </summary>
		public static F004_EXPERT GetInstance(object primaryKey, Apartment apartment = null)
		{
			// An argument statically typed as bool binds to the isNew overload instead, so keys
			// must be another type or be cast to object.
			if (apartment == null)
				return (F004_EXPERT)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (F004_EXPERT)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Name components
		/// <summary>
		/// Component of Field N_EXPERT
		/// </summary>
		public static readonly StepString siaN_EXPERT = new StepString(aN_EXPERT);
		/// <summary>
		/// Component of Field TF_OKATO
		/// </summary>
		public static readonly StepString siaTF_OKATO = new StepString(aTF_OKATO);
		/// <summary>
		/// Component of Field FAM
		/// </summary>
		public static readonly StepString siaFAM = new StepString(aFAM);
		/// <summary>
		/// Component of Field IM
		/// </summary>
		public static readonly StepString siaIM = new StepString(aIM);
		/// <summary>
		/// Component of Field OT
		/// </summary>
		public static readonly StepString siaOT = new StepString(aOT);
		/// <summary>
		/// Component of Field SNILS
		/// </summary>
		public static readonly StepString siaSNILS = new StepString(aSNILS);
		/// <summary>
		/// Component of Field DR
		/// </summary>
		public static readonly StepString siaDR = new StepString(aDR);
		/// <summary>
		/// Component of choice field ExpertType
		/// </summary>
		public static readonly StepString sichExpertType = new StepString(chExpertType);
		/// <summary>
		/// Component of Collection ExpertSpecialitys
		/// </summary>
		public static readonly StepString sicExpertSpecialitys = new StepString(cExpertSpecialitys);
		/// <summary>
		/// Component of Collection SchetSluchSankExps
		/// </summary>
		public static readonly StepString sicSchetSluchSankExps = new StepString(cSchetSluchSankExps);
		#endregion
	}
	#endregion
}	
