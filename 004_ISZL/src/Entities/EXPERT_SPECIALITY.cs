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
	/// Специализация врача эксперта
	/// </summary>
	[Serializable]
	public class EXPERT_SPECIALITY
		: ISZLDataObject
		{
		#region Description

		/// <summary>
		/// Identity of Field ExpertSpecialityID
		/// </summary>
		public const string aExpertSpecialityID = "ExpertSpecialityID";
		/// <summary>
		/// Identity of Field ORGAN_COD
		/// </summary>
		public const string aORGAN_COD = "ORGAN_COD";
		/// <summary>
		/// Identity of Field PHONE
		/// </summary>
		public const string aPHONE = "PHONE";
		/// <summary>
		/// Identity of Field E_MAIL
		/// </summary>
		public const string aE_MAIL = "E_MAIL";
		/// <summary>
		/// Identity of Field SPEC_NAMES
		/// </summary>
		public const string aSPEC_NAMES = "SPEC_NAMES";
		/// <summary>
		/// Identity of Field DATA_K
		/// </summary>
		public const string aDATA_K = "DATA_K";
		/// <summary>
		/// Identity of Field ORG_NAME
		/// </summary>
		public const string aORG_NAME = "ORG_NAME";
		/// <summary>
		/// Identity of Field DOLGNOST
		/// </summary>
		public const string aDOLGNOST = "DOLGNOST";
		/// <summary>
		/// Identity of Field STAZH
		/// </summary>
		public const string aSTAZH = "STAZH";
		/// <summary>
		/// Identity of Field DATE_B
		/// </summary>
		public const string aDATE_B = "DATE_B";
		/// <summary>
		/// Identity of Field DATE_E
		/// </summary>
		public const string aDATE_E = "DATE_E";
		/// <summary>
		/// Identity of Field NAME_E
		/// </summary>
		public const string aNAME_E = "NAME_E";
		/// <summary>
		/// Identity of Field DATE_RED
		/// </summary>
		public const string aDATE_RED = "DATE_RED";
		/// <summary>
		/// Identity of Field PHONE2
		/// </summary>
		public const string aPHONE2 = "PHONE2";
		/// <summary>
		/// Identity of Field EMAIL2
		/// </summary>
		public const string aEMAIL2 = "EMAIL2";
		/// <summary>
		/// Identity of Field EKS_G
		/// </summary>
		public const string aEKS_G = "EKS_G";
		/// <summary>
		/// Identity of Field EKS_RE
		/// </summary>
		public const string aEKS_RE = "EKS_RE";
		/// <summary>
		/// Identity of parent F004Expert
		/// </summary>
		public const string pF004Expert = "F004Expert";
		/// <summary>
		/// Identity of collection ExpertCertificates
		/// </summary>
		public const string cExpertCertificates = "ExpertCertificates";

		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Специализация врача эксперта";

		/// <summary>
		/// Имя объекта в словаре метаданных базы данных
		/// </summary>
		public const string _Entity = "ISZL.EXPERT_SPECIALITY";
		#endregion

		#region .ctor

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		public EXPERT_SPECIALITY():base(_Entity)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected EXPERT_SPECIALITY(string DataName) 
			: base(DataName)
		{}

		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected EXPERT_SPECIALITY(IObjectDescription od, Apartment apartment, object pkValue) 
			: base(od, apartment, pkValue)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected EXPERT_SPECIALITY(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{}
		#endregion

		#region Overriden base class methods

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// GetInstance casts the returned object to EXPERT_SPECIALITY explicitly. This override
			// must produce that type or a subclass, or the cast throws InvalidCastException.
			return new EXPERT_SPECIALITY(od, apartment, pkValue);
		}

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			// Passes this.DataName rather than _Entity, so an instance built with a different data
			// name through the protected constructor keeps that name in the objects it produces.
			return new EXPERT_SPECIALITY(this.DataName);
		}
		#endregion

		#region Generated code section
	
		/// <summary>
		/// Field ExpertSpecialityID
		/// </summary>
		public GuidField ExpertSpecialityID
		{
			// Looked up by the string in aExpertSpecialityID, so renaming the constant changes the
			// key. The explicit cast throws InvalidCastException if the stored field is not a
			// GuidField. The same holds for each getter below with its own field type.
			get {return (GuidField)Fields[aExpertSpecialityID];}
		}

		/// <summary>
		/// Field ORGAN_COD
		/// </summary>
		public StringField ORGAN_COD
		{
			get {return (StringField)Fields[aORGAN_COD];}
		}

		/// <summary>
		/// Field PHONE
		/// </summary>
		public StringField PHONE
		{
			get {return (StringField)Fields[aPHONE];}
		}

		/// <summary>
		/// Field E_MAIL
		/// </summary>
		public StringField E_MAIL
		{
			get {return (StringField)Fields[aE_MAIL];}
		}

		/// <summary>
		/// Field SPEC_NAMES
		/// </summary>
		public StringField SPEC_NAMES
		{
			get {return (StringField)Fields[aSPEC_NAMES];}
		}

		/// <summary>
		/// Field DATA_K
		/// </summary>
		public DateTimeField DATA_K
		{
			get {return (DateTimeField)Fields[aDATA_K];}
		}

		/// <summary>
		/// Field ORG_NAME
		/// </summary>
		public StringField ORG_NAME
		{
			get {return (StringField)Fields[aORG_NAME];}
		}

		/// <summary>
		/// Field DOLGNOST
		/// </summary>
		public StringField DOLGNOST
		{
			get {return (StringField)Fields[aDOLGNOST];}
		}

		/// <summary>
		/// Field STAZH
		/// </summary>
		public IntField STAZH
		{
			// STAZH, EKS_G and EKS_RE are IntFields, while the other non-date attributes here are
			// StringFields. A change of column type in metadata must be matched in these casts.
			get {return (IntField)Fields[aSTAZH];}
		}

		/// <summary>
		/// Field DATE_B
		/// </summary>
		public DateTimeField DATE_B
		{
			// DATE_B and DATE_E are separate DateTimeFields. This class does not check their order
			// or require either to be set.
			get {return (DateTimeField)Fields[aDATE_B];}
		}

		/// <summary>
		/// Field DATE_E
		/// </summary>
		public DateTimeField DATE_E
		{
			get {return (DateTimeField)Fields[aDATE_E];}
		}

		/// <summary>
		/// Field NAME_E
		/// </summary>
		public StringField NAME_E
		{
			get {return (StringField)Fields[aNAME_E];}
		}

		/// <summary>
		/// Field DATE_RED
		/// </summary>
		public DateTimeField DATE_RED
		{
			get {return (DateTimeField)Fields[aDATE_RED];}
		}

		/// <summary>
		/// Field PHONE2
		/// </summary>
		public StringField PHONE2
		{
			// PHONE2 and EMAIL2 are fields of their own, separate from PHONE and E_MAIL; writing
			// one pair leaves the other untouched.
			get {return (StringField)Fields[aPHONE2];}
		}

		/// <summary>
		/// Field EMAIL2
		/// </summary>
		public StringField EMAIL2
		{
			get {return (StringField)Fields[aEMAIL2];}
		}

		/// <summary>
		/// Field EKS_G
		/// </summary>
		public IntField EKS_G
		{
			get {return (IntField)Fields[aEKS_G];}
		}

		/// <summary>
		/// Field EKS_RE
		/// </summary>
		public IntField EKS_RE
		{
			get {return (IntField)Fields[aEKS_RE];}
		}

		/// <summary>
		/// Parent field F004Expert
		/// </summary>
		public F004_EXPERT F004Expert
		{
			// Returns the field's Value rather than the field. A Value that is not an F004_EXPERT
			// throws InvalidCastException. F004_EXPERT in turn exposes a ChildList named
			// ExpertSpecialitys.
			get { return (F004_EXPERT)Fields[pF004Expert].Value; }
			// Writes straight into the field's Value with no checks here.
			set { Fields[pF004Expert].Value = value; }
		}

		/// <summary>
		/// Collection ExpertCertificates
		/// </summary>
		public ChildList ExpertCertificates
		{
			// Casts the field object itself, so the entry named cExpertCertificates must be a
			// ChildList. EXPERT_CERTIFICATE holds the matching parent field ExpertSpeciality.
			get { return (ChildList)Fields[cExpertCertificates]; }
		}

		/// <summary>
		/// Function use to get new instance and add new row to database. Use when need to insert new object to database.
		/// <para/>
		/// Функция используется для получения нового экземпляра объекта и добавления новой записи в базу данных. Используется в случаях когда необходимо добавить новую запись в базу данных.
		/// </summary>
		public static EXPERT_SPECIALITY GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to the static BaseObject.GetInstance, otherwise the
			// apartment creates the object. GetInstance() with no arguments binds here with isNew
			// true, and so does GetInstance(true), because bool matches exactly.
			if (apartment == null)
				return (EXPERT_SPECIALITY)BaseObject.GetInstance(_Entity, isNew);
			else
				return (EXPERT_SPECIALITY)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Функция используется для загрузки экземпляра объекта из базы данных по первичному ключу
		/// </summary>
		public static EXPERT_SPECIALITY GetInstance(object primaryKey, Apartment apartment = null)
		{
			// An argument whose static type is bool binds to the isNew overload instead, so a key
			// must be another type or be cast to object.
			if (apartment == null)
				return (EXPERT_SPECIALITY)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (EXPERT_SPECIALITY)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Name components
		/// <summary>
		/// Component of Field ExpertSpecialityID
		/// </summary>
		public static readonly StepString siaExpertSpecialityID = new StepString(aExpertSpecialityID);
		/// <summary>
		/// Component of Field ORGAN_COD
		/// </summary>
		public static readonly StepString siaORGAN_COD = new StepString(aORGAN_COD);
		/// <summary>
		/// Component of Field PHONE
		/// </summary>
		public static readonly StepString siaPHONE = new StepString(aPHONE);
		/// <summary>
		/// Component of Field E_MAIL
		/// </summary>
		public static readonly StepString siaE_MAIL = new StepString(aE_MAIL);
		/// <summary>
		/// Component of Field SPEC_NAMES
		/// </summary>
		public static readonly StepString siaSPEC_NAMES = new StepString(aSPEC_NAMES);
		/// <summary>
		/// Component of Field DATA_K
		/// </summary>
		public static readonly StepString siaDATA_K = new StepString(aDATA_K);
		/// <summary>
		/// Component of Field ORG_NAME
		/// </summary>
		public static readonly StepString siaORG_NAME = new StepString(aORG_NAME);
		/// <summary>
		/// Component of Field DOLGNOST
		/// </summary>
		public static readonly StepString siaDOLGNOST = new StepString(aDOLGNOST);
		/// <summary>
		/// Component of Field STAZH
		/// </summary>
		public static readonly StepString siaSTAZH = new StepString(aSTAZH);
		/// <summary>
		/// Component of Field DATE_B
		/// </summary>
		public static readonly StepString siaDATE_B = new StepString(aDATE_B);
		/// <summary>
		/// Component of Field DATE_E
		/// </summary>
		public static readonly StepString siaDATE_E = new StepString(aDATE_E);
		/// <summary>
		/// Component of Field NAME_E
		/// </summary>
		public static readonly StepString siaNAME_E = new StepString(aNAME_E);
		/// <summary>
		/// Component of Field DATE_RED
		/// </summary>
		public static readonly StepString siaDATE_RED = new StepString(aDATE_RED);
		/// <summary>
		/// Component of Field PHONE2
		/// </summary>
		public static readonly StepString siaPHONE2 = new StepString(aPHONE2);
		/// <summary>
		/// Component of Field EMAIL2
		/// </summary>
		public static readonly StepString siaEMAIL2 = new StepString(aEMAIL2);
		/// <summary>
		/// Component of Field EKS_G
		/// </summary>
		public static readonly StepString siaEKS_G = new StepString(aEKS_G);
		/// <summary>
		/// Component of Field EKS_RE
		/// </summary>
		public static readonly StepString siaEKS_RE = new StepString(aEKS_RE);
		/// <summary>
		/// Component of Parent F004Expert
		/// </summary>
		public static readonly StepString sipF004Expert = new StepString(pF004Expert);
		/// <summary>
		/// Component of Collection ExpertCertificates
		/// </summary>
		public static readonly StepString sicExpertCertificates = new StepString(cExpertCertificates);
		#endregion
	}
	#endregion
}	
