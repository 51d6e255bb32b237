/*
 * Represents a contact-type lookup record with an integer Code and a text Type, each returned as
 * its typed field object from the inherited Fields collection. The static GetInstance overloads
 * create or load a record through the given apartment, or through BaseObject's shared lookup when
 * apartment is null, and cast the result to this class; the KernelGetObject overrides supply
 * instances of this exact class. It does not override DefineCommands, so the base command set
 * stays unchanged in every context.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.ShortFilters;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Common.Fields;

namespace ISZL.Entities
{
	[Serializable]
	public class PATIENT_CONTACT_TYPE : ISZLDataObject
	{
		public const string aCode = "Code";
		public const string aType = "Type";
		public const string ObjectDescription = "Тип контакта";
		public const string _Entity = "ISZL.PATIENT_CONTACT_TYPE";
		
		public PATIENT_CONTACT_TYPE()
			: base("ISZL.PATIENT_CONTACT_TYPE")			
		{
		}

		protected PATIENT_CONTACT_TYPE(string DataName): base(DataName)
		{
		}

		protected PATIENT_CONTACT_TYPE (IObjectDescription od, Apartment apartment, object pkValue): base (od, apartment, pkValue)
		{}

		protected PATIENT_CONTACT_TYPE(SerializationInfo info, StreamingContext context):base(info, context)
		{}

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new PATIENT_CONTACT_TYPE(od,apartment,pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new PATIENT_CONTACT_TYPE(DataName);
		}




		#region Описание атрибутов.

		public IntField Code
		{
			get {return (IntField)Fields[aCode];}
		}
		public StringField Type
		{
			get {return (StringField)Fields[aType];}
		}
		public static readonly StepString siaCode = new StepString("Code");
		public static readonly StepString siaType = new StepString("Type");
		
		#endregion




		public new static PATIENT_CONTACT_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (PATIENT_CONTACT_TYPE)BaseObject.GetInstance(_Entity, isNew);
			else
				return (PATIENT_CONTACT_TYPE)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>
		/// The primary key is passed through untouched as object; the cast of the result throws if
		/// the lookup returns an object of another entity type.
		/// </summary>
		public new static PATIENT_CONTACT_TYPE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (PATIENT_CONTACT_TYPE)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (PATIENT_CONTACT_TYPE)apartment.GetInstance(_Entity, primaryKey);
		}
	}
}
