/*
 * Describes the register of insurance agents as a data object bound to
 * ZENDEZO.DICT_INSURANCE_AGENT. Nine scalar fields, a choice field for level and a child list of
 * assigned services are each declared three ways: as a string constant, as a StepString path step,
 * and as a typed property that casts the matching entry of Fields. The GetInstance overloads
 * obtain new or keyed instances through BaseObject or a supplied Apartment, and the
 * KernelGetObject overrides make creation return this class. No required-attribute rules are added
 * here, so the base behaviour applies.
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
	/// Реестр страховых представителей
	/// </summary>
	[Serializable]
	public class DICT_INSURANCE_AGENT : ZENDEZODataObject
	{
		#region Имена полей сущности

		/// <summary>
		/// Prefix a marks scalar fields, ch the choice field and c the child list; each value is
		/// the key the matching property reads from Fields.
		/// </summary>
		public const string aDictInsuranceAgentID = "DictInsuranceAgentID";
		public const string aCodeInsuranceAgent = "CodeInsuranceAgent";
		public const string aFIO = "FIO";
		public const string aNumberCertificate = "NumberCertificate";
		/// <summary>
		/// NumberOfHours is bound to a StringField below, so the hours arrive as text and need
		/// parsing before any arithmetic.
		/// </summary>
		public const string aNumberOfHours = "NumberOfHours";
		public const string aPhone = "Phone";
		public const string aPlaceOfStudy = "PlaceOfStudy";
		public const string aPostSP = "PostSP";
		/// <summary>
		/// Read as a GuidField, not as a string code like the agent code above.
		/// </summary>
		public const string aOrganizationID = "OrganizationID";
		#endregion

		#region Имена коллекций и объектов сущности
		public const string chDegree = "Degree";
		/// <summary>
		/// A child list, read as ChildList, unlike Degree, which is a ChoiceField.
		/// </summary>
		public const string cDictServiceMos = "DictServiceMos";
		#endregion
		#region Имена шагов для доступа к полям и коллекциям

		public static readonly StepString siaDictInsuranceAgentID = new StepString(aDictInsuranceAgentID);
		public static readonly StepString siaCodeInsuranceAgent = new StepString(aCodeInsuranceAgent);
		public static readonly StepString siaFIO = new StepString(aFIO);
		public static readonly StepString siaNumberCertificate = new StepString(aNumberCertificate);
		public static readonly StepString siaNumberOfHours = new StepString(aNumberOfHours);
		public static readonly StepString siaPhone = new StepString(aPhone);
		public static readonly StepString siaPlaceOfStudy = new StepString(aPlaceOfStudy);
		public static readonly StepString siaPostSP = new StepString(aPostSP);
		public static readonly StepString siaOrganizationID = new StepString(aOrganizationID);
		public static readonly StepString sichDegree = new StepString(chDegree);
		/// <summary>
		/// Step for the child list; the other steps name single fields or the choice field.
		/// </summary>
		public static readonly StepString sicDictServiceMos = new StepString(cDictServiceMos);
		#endregion Имена шагов для доступа к полям и коллекциям

		#region Описание сущности сущности
		new public const string ObjectDescription = @"Реестр страховых представителей";
		#endregion
		#region Описание таблицы

		new public const string _Entity = @"ZENDEZO.DICT_INSURANCE_AGENT";
		#endregion

		#region Поля

		/// <summary>
		/// Идентификатор
		/// </summary>
		public GuidField DictInsuranceAgentID { get{ return (GuidField)this.Fields[aDictInsuranceAgentID];}}
		/// <summary>
		/// Код страхового представителя
		/// </summary>
		public StringField CodeInsuranceAgent { get{ return (StringField)this.Fields[aCodeInsuranceAgent];}}
		/// <summary>
		/// ФИО страхового представителя
		/// </summary>
		public StringField FIO { get{ return (StringField)this.Fields[aFIO];}}
		/// <summary>
		/// Номер свидетельства
		/// </summary>
		public StringField NumberCertificate { get{ return (StringField)this.Fields[aNumberCertificate];}}
		/// <summary>
		/// Количество часов
		/// </summary>
		public StringField NumberOfHours { get{ return (StringField)this.Fields[aNumberOfHours];}}
		/// <summary>
		/// Телефонный номер страхового представителя
		/// </summary>
		public StringField Phone { get{ return (StringField)this.Fields[aPhone];}}
		/// <summary>
		/// Место обучения
		/// </summary>
		public StringField PlaceOfStudy { get{ return (StringField)this.Fields[aPlaceOfStudy];}}
		/// <summary>
		/// Должность страхового представителя
		/// </summary>
		public StringField PostSP { get{ return (StringField)this.Fields[aPostSP];}}
		/// <summary>
		/// Организация привязки ИП
		/// </summary>
		public GuidField OrganizationID { get{ return (GuidField)this.Fields[aOrganizationID];}}
		#endregion

		#region Коллекция объектов класса в которой он является связанной стороной
		
		/// <summary>
		/// Уровень
		/// </summary>
		public ChoiceField Degree { get{ return (ChoiceField)this.Fields[chDegree];}}
		
		/// <summary>
		/// Услуги назначены
		/// </summary>
		public ChildList DictServiceMos { get{ return (ChildList)this.Fields[cDictServiceMos];}}

		#endregion
		/// <summary>
		/// A null apartment sends the request to the static BaseObject factory; otherwise the
		/// apartment's own GetInstance handles it. isNew is passed through unchanged in both
		/// branches.
		/// </summary>
		public new static DICT_INSURANCE_AGENT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (DICT_INSURANCE_AGENT)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (DICT_INSURANCE_AGENT)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Looks up an existing record by key in the same way; the cast throws InvalidCastException
		/// when the returned object is not a DICT_INSURANCE_AGENT.
		/// </summary>
		public new static DICT_INSURANCE_AGENT GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DICT_INSURANCE_AGENT)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (DICT_INSURANCE_AGENT)apartment.GetInstance(_Entity, primaryKey);
		}

		#region Новая семья конструкторов
		/// <summary>
		/// The public constructor binds the object to this entity's name; the protected ones let
		/// subclasses or the creation overrides pass another name, a description with a key, or
		/// serialized state.
		/// </summary>
		public DICT_INSURANCE_AGENT() : base(_Entity) {}
		protected DICT_INSURANCE_AGENT(string DataName) : base(DataName) {}
		protected DICT_INSURANCE_AGENT(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		#region Новый конструктор PriteTra 3.0
		protected DICT_INSURANCE_AGENT(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)	{return new DICT_INSURANCE_AGENT(od, apartment, pkValue);}
		/// <summary>
		/// Creates an empty peer that carries the same DataName as this object.
		/// </summary>
		protected override PriteTra.Common.BaseObject KernelGetObject(){return new DICT_INSURANCE_AGENT(base.DataName);}
		#endregion Новый конструктор PriteTra 3.0
		#endregion Новая семья конструкторов

		#region Перечисления
		/// <summary>
		/// Levels run 1 to 3 consecutively, so they are single values, not flags: 1 | 2 = 3 would
		/// read as _3.
		/// </summary>
		public static class _Degree
		{
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;

		}
		#endregion Перечисления
	}
}
