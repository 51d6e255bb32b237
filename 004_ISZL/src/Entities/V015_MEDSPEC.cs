/*
 * Typed record for the entity "ISZL.V015_MEDSPEC": integer RECID, CODE, OKSO, LeftIndex,
 * RightIndex and TreeLevel, text NAME, RegionalCode and RegionalName, and a DATEBEG/DATEEND pair.
 * ParentID links a record to another record of the same type, and Children exposes a ChildList
 * field. Instances come from GetInstance, globally or within an Apartment, and every property
 * resolves its field from the base Fields collection by name.
 */
namespace ISZL.Entities
{
	using System;
	using System.Runtime.Serialization;

	using RaldaVia.Common;
	using PriteTra.Common;
	using PriteTra.Common.Fields;
	using PriteTra.Common.Collections;
	using PriteTra.Common.H2005;
	using PriteTra.Description;
	using PriteTra.Expression;
	using ZENDEZO.Entities;

	[Serializable]
	public class V015_MEDSPEC : ISZLDataObject
	{
		/// <summary>
		/// Used by KernelGetObject() to create an empty object with the same DataName.
		/// </summary>
		protected V015_MEDSPEC(string DataName) : base(DataName)
		{
		}
		protected V015_MEDSPEC(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		protected V015_MEDSPEC(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		/// <summary>
		/// Returns a new V015_MEDSPEC for the given description, apartment and key on each call.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new V015_MEDSPEC(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new V015_MEDSPEC(this.DataName);
		}
		#region SIA fields
		public static readonly StepString siaRECID = new StepString(aRECID);
		public static readonly StepString siaCODE = new StepString(aCODE);
		public static readonly StepString siaNAME = new StepString(aNAME);
		/// <summary>
		/// LeftIndex, RightIndex and TreeLevel are plain integer attributes here; nothing in this
		/// class computes or checks them.
		/// </summary>
		public static readonly StepString siaLeftIndex = new StepString(aLeftIndex);
		public static readonly StepString siaRightIndex = new StepString(aRightIndex);
		public static readonly StepString siaTreeLevel = new StepString(aTreeLevel);
		public static readonly StepString siaOKSO = new StepString(aOKSO);
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		public static readonly StepString siaRegionalCode = new StepString(aRegionalCode);
		public static readonly StepString siaRegionalName = new StepString(aRegionalName);
		/// <summary>
		/// The sip and sic entries wrap the link name and the child-list name in the same way that
		/// the sia entries wrap attribute names.
		/// </summary>
		public static readonly StepString sipParentID = new StepString(pParentID);
		public static readonly StepString sicChildren = new StepString(cChildren);
		#endregion

		#region Attributes paths

		public const string aRECID = "RECID";
		public const string aCODE = "CODE";
		public const string aNAME = "NAME";
		public const string aLeftIndex = "LeftIndex";
		public const string aRightIndex = "RightIndex";
		public const string aTreeLevel = "TreeLevel";
		public const string aOKSO = "OKSO";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		public const string aRegionalCode = "RegionalCode";
		public const string aRegionalName = "RegionalName";
		#endregion

		#region Fields
		public IntField RECID { get { return (IntField)(this.Fields["RECID"]); } }
		public IntField CODE { get { return (IntField)(this.Fields["CODE"]); } }
		public StringField NAME { get { return (StringField)(this.Fields["NAME"]); } }
		public IntField LeftIndex { get { return (IntField)(this.Fields["LeftIndex"]); } }
		public IntField RightIndex { get { return (IntField)(this.Fields["RightIndex"]); } }
		public IntField TreeLevel { get { return (IntField)(this.Fields["TreeLevel"]); } }
		public IntField OKSO { get { return (IntField)(this.Fields["OKSO"]); } }
		public DateTimeField DATEBEG { get { return (DateTimeField)(this.Fields["DATEBEG"]); } }
		public DateTimeField DATEEND { get { return (DateTimeField)(this.Fields["DATEEND"]); } }
		public StringField RegionalCode { get { return (StringField)(this.Fields["RegionalCode"]); } }
		public StringField RegionalName { get { return (StringField)(this.Fields["RegionalName"]); } }
		#endregion

		#region Links
		public const string pParentID = "ParentID";
		#endregion

		#region Link properties
		/// <summary>
		/// Self-reference: the getter casts the field's Value to V015_MEDSPEC, so a null Value
		/// yields null. The setter accepts any V015_MEDSPEC or null.
		/// </summary>
		public V015_MEDSPEC ParentID { get { return (V015_MEDSPEC)this.Fields[ "ParentID"].Value; } set { this.Fields[ "ParentID"].Value = value; } }
		#endregion

		#region Children
		public const string cChildren = "Children";
		#endregion

		#region Children property
		/// <summary>
		/// Unlike ParentID, this returns the field object itself cast to ChildList rather than its
		/// Value, so the field entry serves as the collection.
		/// </summary>
		public ChildList Children { get { return (ChildList)(this.Fields["Children"]); } }
		#endregion

		#region GetInstance
		public static V015_MEDSPEC GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Example: GetInstance(false, ap) calls ap.GetInstance("ISZL.V015_MEDSPEC", false) and
			// casts the result.
			return (apartment == null) ? (V015_MEDSPEC)V015_MEDSPEC.GetInstance(_Entity, isNew) : (V015_MEDSPEC)apartment.GetInstance(_Entity, isNew);
		}
		public static V015_MEDSPEC GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A null apartment uses the inherited static GetInstance with the entity name and key;
			// a non-null apartment receives the same entity name and key.
			return (apartment == null) ? (V015_MEDSPEC)V015_MEDSPEC.GetInstance(_Entity, primaryKey) : (V015_MEDSPEC)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		public const string ObjectDescription = "Классификатор медицинских специальностей (V015)";
		public const string _Entity = "ISZL.V015_MEDSPEC";

		/// <summary>
		/// This literal must stay equal to _Entity.
		/// </summary>
		public V015_MEDSPEC() : base("ISZL.V015_MEDSPEC")
		{}
	}
}
