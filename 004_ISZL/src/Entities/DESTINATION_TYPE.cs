/*
 * Defines the entity behind the name "ISZL.DESTINATION_TYPE", with an integer Code and a string
 * Name read from the object's Fields collection by their attribute keys. Typed instances come from
 * GetInstance, either through the base class or through a given Apartment, and the KernelGetObject
 * overrides make framework-created copies of this class. Static StepString values hold prebuilt
 * path steps for the two attributes.
 */
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	#region BLToolkit entity C#-- Entity Model generated at 07.12.2020 15:55:49
	
	/// <summary>
	/// Виды назначений
	/// Код: [DESTINATION_TYPE]
	/// </summary>
	[Serializable]
	public class DESTINATION_TYPE : ISZLDataObject
	{
		#region PredefinedMetadata
		#region Attributes
		/// <summary>
		/// Код (Атрибут)
		/// Код: [Code]
		/// </summary>
		public const string aCode = "Code";
		
		/// <summary>
		/// Наименование (Атрибут)
		/// Код: [Name]
		/// </summary>
		public const string aName = "Name";
		#endregion
		#endregion

		/// <summary>Описание Entity</summary>
		public const string ObjectDescription = "Виды назначений";

		/// <summary>Имя Entity</summary>
		public const string _Entity = "ISZL.DESTINATION_TYPE";
		
		public DESTINATION_TYPE(): base(_Entity) 
		{}
		
		protected DESTINATION_TYPE(string DataName) : base(DataName) { }
		
		/// <summary>
		/// Used when an instance is bound to a description, an apartment and a primary key; the
		/// first KernelGetObject override goes through it.
		/// </summary>
		protected DESTINATION_TYPE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		
#region BLToolkit/Remotinge generated code
		protected DESTINATION_TYPE(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Both overrides return a new DESTINATION_TYPE, so objects made through them keep this
		/// subclass and its typed properties.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DESTINATION_TYPE(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject() 
		{
			return new DESTINATION_TYPE(DataName);
		}
#endregion
		
		/// <summary>
		/// Код (Атрибут)
		/// Код: [Code]
		/// </summary>
		public IntField Code
		{
			// The field is looked up by the aCode key and cast, so the stored field must be an
			// IntField or the cast throws.
			get { return (IntField)Fields[aCode]; }
		}
		
		/// <summary>
		/// Наименование (Атрибут)
		/// Код: [Name]
		/// </summary>
		public StringField Name
		{
			get { return (StringField)Fields[aName]; }
		}
		
		#region BLToolkit/Remotinge generated code
		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static DESTINATION_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to the static base lookup by entity name; otherwise the
			// given apartment creates or finds the object.
			if (apartment == null)
				return (DESTINATION_TYPE)GetInstance(_Entity, isNew);
			else
				return (DESTINATION_TYPE)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static DESTINATION_TYPE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DESTINATION_TYPE)GetInstance(_Entity, primaryKey);
			else
				return (DESTINATION_TYPE)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		
		#region distinct Cashed steps

		/// <summary>
		/// Built once per type from the attribute names, so path expressions can reuse them instead
		/// of making new steps.
		/// </summary>
		public static readonly StepString siaCode = new StepString(aCode);

		public static readonly StepString siaName = new StepString(aName);
		#endregion

	}

	#endregion
}
