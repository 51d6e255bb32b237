/*
 * Describes the call-center appeal type record as a data object bound to the entity name
 * ZENDEZO.APPEAL_TYPE. String constants name its fields and choice collections, StepString
 * wrappers of those names serve as path steps, and typed properties cast entries of the inherited
 * Fields collection. The static GetInstance overloads fetch new or keyed objects either through
 * BaseObject or through a given Apartment, while the KernelGetObject overrides make object
 * creation yield this concrete class. GetRequiredAttributes adds every field and both choice
 * collections, but only for module feature settings contexts.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using PriteTra;
using PriteTra.Data;
using PriteTra.Expression;
using PriteTra.Expression.Parsing;
using PriteTra.Common;
using PriteTra.Common.Reference;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Procedures;
using PriteTra.Description;

namespace ZENDEZO.Entities
{
	/// <summary>
	/// Справочник видов обращений в колл-центр
	/// </summary>
	[Serializable]
	public class APPEAL_TYPE : ZENDEZODataObject
	{
		/// <summary>
		/// Public constructor binds the object to this entity name, so a plain new instance is
		/// described as ZENDEZO.APPEAL_TYPE.
		/// </summary>
		public APPEAL_TYPE() : base(_Entity) {}
		/// <summary>
		/// Takes an explicit entity name; the parameterless KernelGetObject below passes
		/// base.DataName through it, so the new object keeps the current object's name.
		/// </summary>
		protected APPEAL_TYPE(string DataName) : base(DataName) {}
		protected APPEAL_TYPE(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		#region Новый конструктор PriteTra 3.0
		protected APPEAL_TYPE(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Both overrides build a new APPEAL_TYPE, so base code that creates objects through them
		/// gets this class rather than a bare base object.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)	{return new APPEAL_TYPE(od, apartment, pkValue);}
		protected override PriteTra.Common.BaseObject KernelGetObject(){return new APPEAL_TYPE(base.DataName);}
		#endregion Новый конструктор PriteTra 3.0


		#region Имена полей сущности

		/// <summary>
		/// Prefix a marks plain field names and ch marks choice collections; each string must match
		/// the key used by the Fields indexer in the properties below.
		/// </summary>
		public const string aAppealTypeID = "AppealTypeID";
		public const string aName = "Name";
		public const string aIsActive = "IsActive";
		public const string aIrpType = "IrpType";
		#endregion

		#region Имена коллекций и объектов сущности
		public const string chRoleVisability = "RoleVisability";
		public const string chThemeBitChoice = "ThemeBitChoice";
		#endregion
		#region Имена шагов для доступа к полям и коллекциям

		/// <summary>
		/// Path steps wrap the same names, so renaming a constant above changes both the property
		/// lookup and every path built from these steps.
		/// </summary>
		public static readonly StepString siaAppealTypeID = new StepString(aAppealTypeID);
		public static readonly StepString siaName = new StepString(aName);
		public static readonly StepString siaIsActive = new StepString(aIsActive);
		public static readonly StepString siaIrpType = new StepString(aIrpType);
		public static readonly StepString sichRoleVisability = new StepString(chRoleVisability);
		public static readonly StepString sichThemeBitChoice = new StepString(chThemeBitChoice);
		#endregion Имена шагов для доступа к полям и коллекциям

		#region Описание сущности сущности

		new public const string ObjectDescription = @"Справочник видов обращений в колл-центр";
		new public const string _Entity = @"ZENDEZO.APPEAL_TYPE";
		#endregion

		#region Поля

		/// <summary>
		/// Идентификатор
		/// </summary>
		public GuidField AppealTypeID { get{ return (GuidField)this.Fields[aAppealTypeID];}}
		/// <summary>
		/// Наименование
		/// </summary>
		public StringField Name { get{ return (StringField)this.Fields[aName];}}
		/// <summary>
		/// Активен
		/// </summary>
		public BoolField IsActive { get{ return (BoolField)this.Fields[aIsActive];}}
		/// <summary>
		/// Тип
		/// </summary>
		public IntField IrpType { get{ return (IntField)this.Fields[aIrpType];}}
		#endregion

		#region Коллекция объектов класса в которой он является связанной стороной
		
		/// <summary>
		/// Доступность для роли
		/// </summary>
		public ChoiceField RoleVisability { get{ return (ChoiceField)this.Fields[chRoleVisability];}}
		/// <summary>
		/// Тематика
		/// </summary>
		public ChoiceField ThemeBitChoice { get{ return (ChoiceField)this.Fields[chThemeBitChoice];}}

		#endregion
		/// <summary>
		/// A null apartment routes the request to the static BaseObject factory, otherwise to that
		/// apartment; the cast throws InvalidCastException if the returned object is not an
		/// APPEAL_TYPE.
		/// </summary>
		public new static APPEAL_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (APPEAL_TYPE)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (APPEAL_TYPE)apartment.GetInstance(_Entity, isNew);
		}

		public new static APPEAL_TYPE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (APPEAL_TYPE)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (APPEAL_TYPE)apartment.GetInstance(_Entity, primaryKey);
		}

		#region  Переопределения
		/// <summary>
		/// Получение списка необходимых атрибутов
		/// </summary>
		public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
		{
			var result = base.GetRequiredAttributes(context);

			// Any other context returns the base list unchanged; in this context the list gains
			// the identifier, name, active flag, type and both choice collections.
			if (context is VCLib.ModuleFeatureSettingsContext)
			{
				result.Add(siaAppealTypeID);
				result.Add(siaName);
				result.Add(siaIsActive);
				result.Add(sichThemeBitChoice);
				result.Add(sichRoleVisability);
				result.Add(siaIrpType);
			}
			return result;
		}
		#endregion
		#region Перечисления
		/// <summary>
		/// Values are distinct powers of two, so any mix combines into a unique number, e.g. 1 | 4
		/// = 5.
		/// </summary>
		public static class _RoleVisability
		{
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _4 = 4;

		}
		public static class _ThemeBitChoice
		{
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _4 = 4;
			public const int _8 = 8;
			public const int _16 = 16;
			public const int _32 = 32;
			public const int _64 = 64;

		}
		#endregion Перечисления
	}
}
