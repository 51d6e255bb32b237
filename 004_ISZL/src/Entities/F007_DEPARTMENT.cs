/*
 * Typed wrapper for the ISZL.F007_DEPARTMENT entity, which is the type F003_MO.VEDPRI returns. Its
 * four field properties cast entries of the inherited Fields collection by name, and GetInstance
 * and the KernelGetObject overrides make lookups and base-created objects come back as this type.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Comm;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Parsing;
using PriteTra.Description;
using PriteTra.TypeClass;
using PriteTra.Rule.Validation;

namespace ISZL.Entities
{
/// <summary>
/// Классификатор ведомственной принадлежности медицинской организации
/// </summary>
	[Serializable]
	public class F007_DEPARTMENT: ISZLDataObject
	{
		#region Имена атрибутов
		
		/// <summary>
		/// These names are used both as Fields keys and as the sources of the StepString values
		/// below.
		/// </summary>
		public const string aIDVED = "IDVED";
		public const string aVEDNAME = "VEDNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		#endregion

		#region ObjectDescription + _Entity

		public new const string ObjectDescription = "Классификатор ведомственной принадлежности медицинской организации";
		public new const string _Entity = "ISZL.F007_DEPARTMENT";

		#endregion
		/// <summary>
		/// The literal equals _Entity, which GetInstance uses for lookups.
		/// </summary>
		public F007_DEPARTMENT(): base("ISZL.F007_DEPARTMENT")
										 {
											
										 }

		protected F007_DEPARTMENT(string DataName): base(DataName)
														{
														}

		

		protected F007_DEPARTMENT(IObjectDescription od, Apartment apartment, object pkValue):
		 base(od, apartment, pkValue)
		 {
		 }

		protected F007_DEPARTMENT(SerializationInfo info, StreamingContext context):
			base(info, context) 
		{}

		/// <summary>
		/// Returns this type for objects the base builds from a description, an apartment and a
		/// key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{ 
			return new F007_DEPARTMENT(od, apartment, pkValue); 
		}
		protected override BaseObject KernelGetObject() 
		{ 
			return new F007_DEPARTMENT(this.DataName); 
		}
		

		#region Поля
		
		/// <summary>
		/// IDVED is an integer field and VEDNAME a string field; a field of another type stored
		/// under these names would make the casts throw.
		/// </summary>
		public IntField IDVED		
		{
			get{return (IntField)this.Fields[aIDVED];}
		}
		
		public StringField VEDNAME		
		{
			get{return (StringField)this.Fields[aVEDNAME];}
		}
		
		public DateTimeField DATEBEG		
		{
			get{return (DateTimeField)this.Fields[aDATEBEG];}
		}
		
		public DateTimeField DATEEND		
		{
			get{return (DateTimeField)this.Fields[aDATEEND];}
		}
		
		#endregion

	#region GetInstance

	/// <summary>
	/// With no apartment it calls the inherited GetInstance with _Entity; otherwise the apartment
	/// resolves it. In both cases the result is cast to this type.
	/// </summary>
	public static new F007_DEPARTMENT GetInstance(bool isNew = true, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F007_DEPARTMENT) GetInstance(_Entity, isNew);}
				else return (F007_DEPARTMENT) apartment.GetInstance(_Entity, isNew);
			}

	/// <summary>
	/// Looks up an object by primary key along the same two paths.
	/// </summary>
	public static new F007_DEPARTMENT GetInstance(object primaryKey, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F007_DEPARTMENT) GetInstance(_Entity, primaryKey);}
				else return (F007_DEPARTMENT) apartment.GetInstance(_Entity, primaryKey);
			}

	#endregion

	#region Формирователи StepString

	/// <summary>
	/// A prebuilt StepString for each attribute name.
	/// </summary>
	public static readonly StepString siaIDVED = new StepString(aIDVED);
	public static readonly StepString siaVEDNAME = new StepString(aVEDNAME);
	public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
	public static readonly StepString siaDATEEND = new StepString(aDATEEND);

	#endregion // Формирователи StepString
	} // F007_DEPARTMENT
} // ISZL.Entities
