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
	/// Сертификат эксперта ЭКМП
	/// </summary>
	[Serializable]
	public class EXPERT_CERTIFICATE
		: ISZLDataObject
		{
		#region Description

		/// <summary>
		/// Identity of Field ExpertCertificateID
		/// </summary>
		public const string aExpertCertificateID = "ExpertCertificateID";
		/// <summary>
		/// Identity of Field DateEnd
		/// </summary>
		public const string aDateEnd = "DateEnd";
		/// <summary>
		/// Identity of Field Certificate
		/// </summary>
		public const string aCertificate = "Certificate";
		/// <summary>
		/// Identity of Field Seria
		/// </summary>
		public const string aSeria = "Seria";
		/// <summary>
		/// Identity of Field Number
		/// </summary>
		public const string aNumber = "Number";
		/// <summary>
		/// Identity of Field DateBegin
		/// </summary>
		public const string aDateBegin = "DateBegin";
		/// <summary>
		/// Identity of Field DateProlongation
		/// </summary>
		public const string aDateProlongation = "DateProlongation";
		/// <summary>
		/// Identity of Field Issued
		/// </summary>
		public const string aIssued = "Issued";
		/// <summary>
		/// Identity of parent V004Speciality
		/// </summary>
		public const string pV004Speciality = "V004Speciality";
		/// <summary>
		/// Identity of parent V015Medspec
		/// </summary>
		public const string pV015Medspec = "V015Medspec";
		/// <summary>
		/// Identity of parent ExpertSpeciality
		/// </summary>
		public const string pExpertSpeciality = "ExpertSpeciality";
		/// <summary>
		/// Identity of parent V021
		/// </summary>
		public const string pV021 = "V021";

		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Сертификат эксперта ЭКМП";

		/// <summary>
		/// Имя объекта в словаре метаданных базы данных
		/// </summary>
		public const string _Entity = "ISZL.EXPERT_CERTIFICATE";
		#endregion

		#region .ctor

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		public EXPERT_CERTIFICATE():base(_Entity)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected EXPERT_CERTIFICATE(string DataName) 
			: base(DataName)
		{}

		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected EXPERT_CERTIFICATE(IObjectDescription od, Apartment apartment, object pkValue) 
			: base(od, apartment, pkValue)
		{}

   		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		protected EXPERT_CERTIFICATE(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{}
		#endregion

		#region Overriden base class methods

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// GetInstance casts the object it receives to EXPERT_CERTIFICATE with an explicit
			// cast. This override must return that type or a subclass, or the cast throws
			// InvalidCastException.
			return new EXPERT_CERTIFICATE(od, apartment, pkValue);
		}

		/// <summary>
		/// Function generates a new instance of same object
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			// Uses this.DataName rather than _Entity, so an instance created under another data
			// name through the protected constructor produces objects under that same name.
			return new EXPERT_CERTIFICATE(this.DataName);
		}
		#endregion

		#region Generated code section
	
		/// <summary>
		/// Field ExpertCertificateID
		/// </summary>
		public GuidField ExpertCertificateID
		{
			// Looked up by the string in aExpertCertificateID. Renaming the constant changes the
			// key, and the cast throws InvalidCastException if the stored field is not a
			// GuidField. Every getter below follows the same rule with its own field type.
			get {return (GuidField)Fields[aExpertCertificateID];}
		}

		/// <summary>
		/// Field DateEnd
		/// </summary>
		public DateTimeField DateEnd
		{
			// DateEnd, DateBegin and DateProlongation are three independent DateTimeFields.
			// Nothing in this class orders or relates them.
			get {return (DateTimeField)Fields[aDateEnd];}
		}

		/// <summary>
		/// Field Certificate
		/// </summary>
		public StringField Certificate
		{
			get {return (StringField)Fields[aCertificate];}
		}

		/// <summary>
		/// Field Seria
		/// </summary>
		public StringField Seria
		{
			get {return (StringField)Fields[aSeria];}
		}

		/// <summary>
		/// Field Number
		/// </summary>
		public StringField Number
		{
			get {return (StringField)Fields[aNumber];}
		}

		/// <summary>
		/// Field DateBegin
		/// </summary>
		public DateTimeField DateBegin
		{
			get {return (DateTimeField)Fields[aDateBegin];}
		}

		/// <summary>
		/// Field DateProlongation
		/// </summary>
		public DateTimeField DateProlongation
		{
			get {return (DateTimeField)Fields[aDateProlongation];}
		}

		/// <summary>
		/// Field Issued
		/// </summary>
		public StringField Issued
		{
			get {return (StringField)Fields[aIssued];}
		}

		/// <summary>
		/// Parent field V004Speciality
		/// </summary>
		public V004_SPECIALITY V004Speciality
		{
			// Parent getters return the field's Value, not the field. Any Value that is not a
			// V004_SPECIALITY throws InvalidCastException.
			get { return (V004_SPECIALITY)Fields[pV004Speciality].Value; }
			// Assigns directly to the field's Value; no validation happens in this class.
			set { Fields[pV004Speciality].Value = value; }
		}

		/// <summary>
		/// Parent field V015Medspec
		/// </summary>
		public V015_MEDSPEC V015Medspec
		{
			get { return (V015_MEDSPEC)Fields[pV015Medspec].Value; }
			set { Fields[pV015Medspec].Value = value; }
		}

		/// <summary>
		/// Parent field ExpertSpeciality
		/// </summary>
		public EXPERT_SPECIALITY ExpertSpeciality
		{
			// EXPERT_SPECIALITY exposes a ChildList named ExpertCertificates. This parent field is
			// the reference from the certificate side.
			get { return (EXPERT_SPECIALITY)Fields[pExpertSpeciality].Value; }
			set { Fields[pExpertSpeciality].Value = value; }
		}

		/// <summary>
		/// Parent field V021
		/// </summary>
		public V021_SPECIALITY V021
		{
			get { return (V021_SPECIALITY)Fields[pV021].Value; }
			set { Fields[pV021].Value = value; }
		}

		/// <summary>
		/// Function use to get new instance and add new row to database. Use when need to insert new object to database.
		/// <para/>
		/// Функция используется для получения нового экземпляра объекта и добавления новой записи в базу данных. Используется в случаях когда необходимо добавить новую запись в базу данных.
		/// </summary>
		public static EXPERT_CERTIFICATE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment uses the static BaseObject.GetInstance; a supplied apartment
			// creates the object itself. GetInstance() with no arguments binds here with isNew
			// true, and a bool argument always prefers this overload.
			if (apartment == null)
				return (EXPERT_CERTIFICATE)BaseObject.GetInstance(_Entity, isNew);
			else
				return (EXPERT_CERTIFICATE)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Функция используется для загрузки экземпляра объекта из базы данных по первичному ключу
		/// </summary>
		public static EXPERT_CERTIFICATE GetInstance(object primaryKey, Apartment apartment = null)
		{
			// An argument statically typed as bool binds to the isNew overload instead, so pass
			// keys as another type or cast them to object.
			if (apartment == null)
				return (EXPERT_CERTIFICATE)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (EXPERT_CERTIFICATE)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Name components
		/// <summary>
		/// Component of Field ExpertCertificateID
		/// </summary>
		public static readonly StepString siaExpertCertificateID = new StepString(aExpertCertificateID);
		/// <summary>
		/// Component of Field DateEnd
		/// </summary>
		public static readonly StepString siaDateEnd = new StepString(aDateEnd);
		/// <summary>
		/// Component of Field Certificate
		/// </summary>
		public static readonly StepString siaCertificate = new StepString(aCertificate);
		/// <summary>
		/// Component of Field Seria
		/// </summary>
		public static readonly StepString siaSeria = new StepString(aSeria);
		/// <summary>
		/// Component of Field Number
		/// </summary>
		public static readonly StepString siaNumber = new StepString(aNumber);
		/// <summary>
		/// Component of Field DateBegin
		/// </summary>
		public static readonly StepString siaDateBegin = new StepString(aDateBegin);
		/// <summary>
		/// Component of Field DateProlongation
		/// </summary>
		public static readonly StepString siaDateProlongation = new StepString(aDateProlongation);
		/// <summary>
		/// Component of Field Issued
		/// </summary>
		public static readonly StepString siaIssued = new StepString(aIssued);
		/// <summary>
		/// Component of Parent V004Speciality
		/// </summary>
		public static readonly StepString sipV004Speciality = new StepString(pV004Speciality);
		/// <summary>
		/// Component of Parent V015Medspec
		/// </summary>
		public static readonly StepString sipV015Medspec = new StepString(pV015Medspec);
		/// <summary>
		/// Component of Parent ExpertSpeciality
		/// </summary>
		public static readonly StepString sipExpertSpeciality = new StepString(pExpertSpeciality);
		/// <summary>
		/// Component of Parent V021
		/// </summary>
		public static readonly StepString sipV021 = new StepString(pV021);
		#endregion
	}
	#endregion
}	
