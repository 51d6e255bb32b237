/*
 * Typed wrapper for the ISZL.F008_OMS_TYPE entity, with the same layout as the other classifiers
 * here. Name constants key the inherited Fields collection, five properties cast those entries,
 * and GetInstance together with the KernelGetObject overrides return objects of this type.
 * Compared with F007_DEPARTMENT, it adds the string attribute RegionalCode.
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
/// Классификатор типов документов, подтверждающих факт страхования по ОМС
/// </summary>
	[Serializable]
	public class F008_OMS_TYPE: ISZLDataObject
	{
		#region Имена атрибутов
		
		public const string aIDDOC = "IDDOC";
		public const string aDOCNAME = "DOCNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// RegionalCode is the one attribute beyond the id, name and date range that this class
		/// shares with F007_DEPARTMENT.
		/// </summary>
		public const string aRegionalCode = "RegionalCode";
		#endregion

		#region ObjectDescription + _Entity

		public new const string ObjectDescription = "Классификатор типов документов, подтверждающих факт страхования по ОМС";
		public new const string _Entity = "ISZL.F008_OMS_TYPE";

		#endregion
		/// <summary>
		/// The literal equals _Entity, so constructed objects and looked-up objects share one
		/// entity key.
		/// </summary>
		public F008_OMS_TYPE(): base("ISZL.F008_OMS_TYPE")
										 {
											
										 }

		protected F008_OMS_TYPE(string DataName): base(DataName)
														{
														}

		

		protected F008_OMS_TYPE(IObjectDescription od, Apartment apartment, object pkValue):
		 base(od, apartment, pkValue)
		 {
		 }

		protected F008_OMS_TYPE(SerializationInfo info, StreamingContext context):
			base(info, context) 
		{}

		/// <summary>
		/// Creation hooks that return this type when the base creates an object by key or by
		/// DataName.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{ 
			return new F008_OMS_TYPE(od, apartment, pkValue); 
		}
		protected override BaseObject KernelGetObject() 
		{ 
			return new F008_OMS_TYPE(this.DataName); 
		}
		

		#region Поля
		
		/// <summary>
		/// IDDOC is an IntField, DATEBEG and DATEEND are DateTimeField, and RegionalCode is a
		/// StringField; each is cast again on every access.
		/// </summary>
		public IntField IDDOC		
		{
			get{return (IntField)this.Fields[aIDDOC];}
		}
		
		public StringField DOCNAME		
		{
			get{return (StringField)this.Fields[aDOCNAME];}
		}
		
		public DateTimeField DATEBEG		
		{
			get{return (DateTimeField)this.Fields[aDATEBEG];}
		}
		
		public DateTimeField DATEEND		
		{
			get{return (DateTimeField)this.Fields[aDATEEND];}
		}
		
		public StringField RegionalCode		
		{
			get{return (StringField)this.Fields[aRegionalCode];}
		}
		
		#endregion

	#region GetInstance

	/// <summary>
	/// With a null apartment it uses the inherited lookup by _Entity, and otherwise the apartment's
	/// lookup; the result is cast to this type and throws on a mismatch.
	/// </summary>
	public static new F008_OMS_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F008_OMS_TYPE) GetInstance(_Entity, isNew);}
				else return (F008_OMS_TYPE) apartment.GetInstance(_Entity, isNew);
			}

	/// <summary>
	/// Looks up an object by primary key along the same two paths.
	/// </summary>
	public static new F008_OMS_TYPE GetInstance(object primaryKey, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F008_OMS_TYPE) GetInstance(_Entity, primaryKey);}
				else return (F008_OMS_TYPE) apartment.GetInstance(_Entity, primaryKey);
			}

	#endregion

	#region Формирователи StepString

	/// <summary>
	/// One prebuilt StepString for each attribute name.
	/// </summary>
	public static readonly StepString siaIDDOC = new StepString(aIDDOC);
	public static readonly StepString siaDOCNAME = new StepString(aDOCNAME);
	public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
	public static readonly StepString siaDATEEND = new StepString(aDATEEND);
	public static readonly StepString siaRegionalCode = new StepString(aRegionalCode);

	#endregion // Формирователи StepString
	} // F008_OMS_TYPE
} // ISZL.Entities
