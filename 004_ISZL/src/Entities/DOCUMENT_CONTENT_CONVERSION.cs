/*
 * Describes a document-content conversion with a type string, a stored procedure name and an
 * Operation choice. It has no references, child lists or calculated attributes. Instances come
 * from the parameterless constructor, the GetInstance overloads or the factory overrides. All
 * field access goes through the base Fields collection by name.
 */
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;
using VCLib.Entities.HelpStructs;

namespace ISZL.Entities
{
	///<summary>
	///Конвертирование контента документа
	///</summary>
	[Serializable]
	public class DOCUMENT_CONTENT_CONVERSION : ISZLDataObject
	{
		#region Constants
			/// <summary>
			/// Конвертирование контента документа
			/// </summary>
			public const string ObjectDescription = "Конвертирование контента документа";
			
			//Attributes
			public const string aDocumentContentConversionID = "DocumentContentConversionID";
			/// <summary>
			/// Names the fields are looked up by in Fields; the StepString copies serve path
			/// expressions.
			/// </summary>
			public const string aType = "Type";
			public const string aStoredProcedure = "StoredProcedure";
			public static readonly StepString siaDocumentContentConversionID = new StepString(aDocumentContentConversionID);
			public static readonly StepString siaType = new StepString(aType);
			public static readonly StepString siaStoredProcedure = new StepString(aStoredProcedure);

			//Properties
			//Collections
			//Calculated attributes
			//Choices
			public const string chOperation = "Operation";
			/// <summary>
			/// Choice names are kept apart from plain attributes and read through a ChoiceField.
			/// </summary>
			public static readonly StepString sichOperation = new StepString(chOperation);

			/// <summary>
			/// Integer codes 0 and 1 allowed for the Operation choice, named by their own value.
			/// </summary>
			public static class _Operation
			{
				public const int _0 = 0;
				public const int _1 = 1;
				
			}
		#endregion

		public const string _Entity = "ISZL.DOCUMENT_CONTENT_CONVERSION";
		
		#region Constructors
		public DOCUMENT_CONTENT_CONVERSION(): base(_Entity)
		{}
				
		protected DOCUMENT_CONTENT_CONVERSION(string DataName)
			: base(DataName)
		{ }

		protected DOCUMENT_CONTENT_CONVERSION(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		protected DOCUMENT_CONTENT_CONVERSION(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }
		#endregion
		
		#region KernelGetObject
		/// <summary>
		/// Factory override returning this concrete type for the given description, apartment and
		/// key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DOCUMENT_CONTENT_CONVERSION(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DOCUMENT_CONTENT_CONVERSION(this.DataName);
		}
		#endregion
		
		#region Fields
		public GuidField DocumentContentConversionID
		{
			get { return (GuidField)Fields[aDocumentContentConversionID]; }
		}

		public StringField Type
		{
			get { return (StringField)Fields[aType]; }
		}

		public StringField StoredProcedure
		{
			get { return (StringField)Fields[aStoredProcedure]; }
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the field under this name is not a ChoiceField.
		/// </summary>
		public ChoiceField Operation
		{
			get { return (ChoiceField)Fields[chOperation]; }
		}
		#endregion

		#region Properties
		#endregion

		#region Collections
		#endregion

		#region Calculated attributes
		#endregion
		
		#region GetInstance
		/// <summary>
		/// Without an apartment the instance comes from BaseObject.GetInstance, otherwise from that
		/// apartment; the primary-key overload below routes the same way.
		/// </summary>
		public static DOCUMENT_CONTENT_CONVERSION GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return  (DOCUMENT_CONTENT_CONVERSION)BaseObject.GetInstance(_Entity, isNew);
			else
				return (DOCUMENT_CONTENT_CONVERSION)apartment.GetInstance(_Entity, isNew);
		}

		public static DOCUMENT_CONTENT_CONVERSION GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DOCUMENT_CONTENT_CONVERSION)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (DOCUMENT_CONTENT_CONVERSION)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		
	}
}
