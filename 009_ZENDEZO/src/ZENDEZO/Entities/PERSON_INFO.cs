/*
 * Stores a person's name, birth date, policy, insurer and medical organisation codes and an
 * identity document, bound to ZENDEZO.PERSON_INFO and holding a reference to an
 * APPEAL_TO_CALL_CENTER. It exposes these through typed properties and, through explicit interface
 * members, as person and OMS data. LastName, FirstName and Patronymic read field values, while
 * Birthday, PolicyNumber and SmoCode read attributes by path step. GetRequiredAttributes lists
 * which attributes each context needs. PERSON_INFO_IN and PERSON_INFO_Z derive from it and change
 * only the entity name and creation.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

using Insured.Common;
using Insured.Common.Constants;
using Insured.Common.Helpers;
using Insured.Common.View;
using Insured.Common.ExtIntegration;

using PriteTra;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Expression.Parsing;
using PriteTra.Common;
using PriteTra.Common.Reference;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Procedures;
using PriteTra.Data;


using VCLib;
using VCLib.Common;
using VCLib.Data.Common;
using VCLib.View.Common;
using VCLib.Expressions;

namespace ZENDEZO.Entities
{
	/// <summary>
	/// Информация о человеке
	/// </summary>
	[Serializable]
	public class PERSON_INFO : ZENDEZODataObject, IProvideOmsInfo, IProvidePersonInfo
	{
		#region Имена полей сущности

		public const string aPersonInfoID = "PersonInfoID";
		public const string aFAM = "FAM";
		public const string aIM = "IM";
		public const string aOT = "OT";
		public const string aDR = "DR";
		public const string aENP = "ENP";
		public const string aSMOID = "SMOID";
		public const string aMOID = "MOID";
		public const string aDOCTYPEID = "DOCTYPEID";
		public const string aDOCSER = "DOCSER";
		public const string aDOCNUM = "DOCNUM";
		#endregion

		#region Имена коллекций и объектов сущности
		public const string pAppealToCallCenter = "AppealToCallCenter";
		#endregion
		#region Имена шагов для доступа к полям и коллекциям

		public static readonly StepString siaPersonInfoID = new StepString(aPersonInfoID);
		public static readonly StepString siaFAM = new StepString(aFAM);
		public static readonly StepString siaIM = new StepString(aIM);
		public static readonly StepString siaOT = new StepString(aOT);
		public static readonly StepString siaDR = new StepString(aDR);
		public static readonly StepString siaENP = new StepString(aENP);
		public static readonly StepString siaSMOID = new StepString(aSMOID);
		public static readonly StepString siaMOID = new StepString(aMOID);
		public static readonly StepString siaDOCTYPEID = new StepString(aDOCTYPEID);
		public static readonly StepString siaDOCSER = new StepString(aDOCSER);
		public static readonly StepString siaDOCNUM = new StepString(aDOCNUM);
		public static readonly StepString sipAppealToCallCenter = new StepString(pAppealToCallCenter);
		#endregion Имена шагов для доступа к полям и коллекциям

		#region Описание сущности сущности

		new public const string ObjectDescription = @"Информация о человеке";
		/// <summary>
		/// Hides the base entity name; the public constructor and both GetInstance overloads here
		/// resolve to this value, while the subclasses hide it again.
		/// </summary>
		new public const string _Entity = @"ZENDEZO.PERSON_INFO";
		#endregion

		#region Поля

		/// <summary>
		/// ID  информации о человеке
		/// </summary>
		public GuidField PersonInfoID { get{ return (GuidField)this.Fields[aPersonInfoID];}}
		/// <summary>
		/// Фамилия
		/// </summary>
		public StringField FAM { get{ return (StringField)this.Fields[aFAM];}}
		/// <summary>
		/// Имя
		/// </summary>
		public StringField IM { get{ return (StringField)this.Fields[aIM];}}
		/// <summary>
		/// Отчество
		/// </summary>
		public StringField OT { get{ return (StringField)this.Fields[aOT];}}
		/// <summary>
		/// Дата рождения
		/// </summary>
		public DateTimeField DR { get{ return (DateTimeField)this.Fields[aDR];}}
		/// <summary>
		/// Страховой полис
		/// </summary>
		public StringField ENP { get{ return (StringField)this.Fields[aENP];}}
		/// <summary>
		/// Код страховой компании
		/// </summary>
		public StringField SMOID { get{ return (StringField)this.Fields[aSMOID];}}
		/// <summary>
		/// Код медицинской организации
		/// </summary>
		public StringField MOID { get{ return (StringField)this.Fields[aMOID];}}
		/// <summary>
		/// Тип документа
		/// </summary>
		public StringField DOCTYPEID { get{ return (StringField)this.Fields[aDOCTYPEID];}}
		/// <summary>
		/// Документ серия
		/// </summary>
		public StringField DOCSER { get{ return (StringField)this.Fields[aDOCSER];}}
		/// <summary>
		/// Номер документа
		/// </summary>
		public StringField DOCNUM { get{ return (StringField)this.Fields[aDOCNUM];}}
		#endregion

		#region Коллекция объектов класса в которой он является связанной стороной
		
		/// <summary>
		/// Обращение
		/// </summary>
		
		public APPEAL_TO_CALL_CENTER AppealToCallCenter
		{
			// Casting the stored value yields null for an empty reference and throws
			// InvalidCastException for any other type.
			get { return (APPEAL_TO_CALL_CENTER)this.Fields[pAppealToCallCenter].Value; }
			set { this.Fields[pAppealToCallCenter].Value = value; }
		}

		#endregion
		/// <summary>
		/// A null apartment goes to the static BaseObject factory; otherwise the apartment creates
		/// or returns the instance.
		/// </summary>
		public new static PERSON_INFO GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (PERSON_INFO)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (PERSON_INFO)apartment.GetInstance(_Entity, isNew);
		}

		public new static PERSON_INFO GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (PERSON_INFO)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (PERSON_INFO)apartment.GetInstance(_Entity, primaryKey);
		}

		#region Новая семья конструкторов
		public PERSON_INFO() : base(_Entity) {}
		protected PERSON_INFO(string DataName) : base(DataName) {}
		protected PERSON_INFO(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		#region Новый конструктор PriteTra 3.0
		protected PERSON_INFO(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// The subclasses override both methods again; without that they would inherit these and
		/// build plain PERSON_INFO objects.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)	{return new PERSON_INFO(od, apartment, pkValue);}
		protected override PriteTra.Common.BaseObject KernelGetObject(){return new PERSON_INFO(base.DataName);}
		#endregion Новый конструктор PriteTra 3.0
		#endregion Новая семья конструкторов
	
		#region  Переопределения
		/// <summary>
		/// Получение списка необходимых атрибутов
		/// </summary>
		public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
		{
			var result = base.GetRequiredAttributes(context);

			// The branches are checked in order, so a CopyFieldsContext or MatchesChangedContext
			// takes the nine-attribute set even if it were also an OmsInfoContext. That set covers
			// name, birth date, policy, insurer code and the three document fields; PersonInfoID
			// and MOID are in neither set.
			if (context is CopyFieldsContext || context is MatchesChangedContext)
			{
				result.Add(siaFAM);
				result.Add(siaIM);
				result.Add(siaOT);
				result.Add(siaDR);
				result.Add(siaENP);	
				result.Add(siaSMOID);
				result.Add(siaDOCTYPEID);
				result.Add(siaDOCSER);
				result.Add(siaDOCNUM);
			}
			else if (context is OmsInfoContext)
			{
				result.Add(siaFAM);
				result.Add(siaIM);
				result.Add(siaOT);
				result.Add(siaDR);
				result.Add(siaENP);
				result.Add(siaSMOID);
			}

			// Any other context gets the base list with nothing added.
			return result;
		}
		#endregion
		
		#region IProvideOmsInfo implementation

		/// <summary>
		/// Name parts come from the typed fields' Value, while Birthday and PolicyNumber go through
		/// GetAttribute with the matching step.
		/// </summary>
		string IProvidePersonInfo.LastName => FAM.Value;
		string IProvidePersonInfo.FirstName => IM.Value;
		string IProvidePersonInfo.Patronymic => OT.Value;
		/// <summary>
		/// The attribute value is unboxed to DateTime?: null stays null, a boxed DateTime converts,
		/// and any other type throws InvalidCastException.
		/// </summary>
		DateTime? IProvidePersonInfo.Birthday => (DateTime?)GetAttribute(siaDR);
		/// <summary>
		/// The series is always null, and the whole policy identifier from ENP is returned as the
		/// number.
		/// </summary>
		string IProvideOmsInfo.PolicySeries => null;
		string IProvideOmsInfo.PolicyNumber => (string)GetAttribute(siaENP);
		/// <summary>
		/// Gender and PolicyType always return null here; PolicyType is virtual, though neither
		/// PERSON_INFO_IN nor PERSON_INFO_Z overrides it.
		/// </summary>
		Gender? IProvidePersonInfo.Gender => null;
		public virtual int? PolicyType => null;
		#endregion
		/// <summary>
		/// Public, not part of the explicit interface section; reads SMOID by step and casts to
		/// string, so a non-string value would throw.
		/// </summary>
		public string SmoCode => (string)GetAttribute(PERSON_INFO.siaSMOID);
		
	}
}
