/*
 * Typed record for the entity "ISZL.V016_DISPT" whose fields are of several kinds: text IDDT,
 * DTNAME, DTRULE, DT_SHORT_NAME and Filter, dates DATEBEG and DATEEND, a Guid V016DisptID and a
 * boolean IsActive. It has no links, and every property fetches its field object from the base
 * Fields collection by name. GetInstance creates or loads records globally or within an Apartment.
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
	public partial class V016_DISPT : ISZLDataObject
	{
		/// <summary>
		/// Creates an empty object for the named entity; KernelGetObject() calls it with the
		/// current DataName.
		/// </summary>
		protected V016_DISPT(string DataName) : base(DataName)
		{
		}

		protected V016_DISPT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected V016_DISPT(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Returns a new V016_DISPT bound to the given description, apartment and key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new V016_DISPT(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new V016_DISPT(this.DataName);
		}

		#region SIA fields
		public static readonly StepString siaIDDT = new StepString(aIDDT);
		public static readonly StepString siaDTNAME = new StepString(aDTNAME);
		public static readonly StepString siaDTRULE = new StepString(aDTRULE);
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// V016DisptID and IsActive get wrappers in the same way as the text and date attributes,
		/// since StepString is built from the name alone and does not depend on the field's type.
		/// </summary>
		public static readonly StepString siaV016DisptID = new StepString(aV016DisptID);
		public static readonly StepString siaDT_SHORT_NAME = new StepString(aDT_SHORT_NAME);
		public static readonly StepString siaIsActive = new StepString(aIsActive);
		public static readonly StepString siaFilter = new StepString(aFilter);
		#endregion

		#region Attributes paths

		public const string aIDDT = "IDDT";
		public const string aDTNAME = "DTNAME";
		public const string aDTRULE = "DTRULE";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		public const string aV016DisptID = "V016DisptID";
		public const string aDT_SHORT_NAME = "DT_SHORT_NAME";
		public const string aIsActive = "IsActive";
		public const string aFilter = "Filter";
		#endregion

		#region Fields
		/// <summary>
		/// Unlike the integer IDs of the other classifiers in this namespace, IDDT is a
		/// StringField, so casting it to IntField would throw.
		/// </summary>
		public StringField IDDT { get { return (StringField)(this.Fields["IDDT"]); } }
		public StringField DTNAME { get { return (StringField)(this.Fields["DTNAME"]); } }
		public StringField DTRULE { get { return (StringField)(this.Fields["DTRULE"]); } }
		public DateTimeField DATEBEG { get { return (DateTimeField)(this.Fields["DATEBEG"]); } }
		public DateTimeField DATEEND { get { return (DateTimeField)(this.Fields["DATEEND"]); } }
		/// <summary>
		/// The GuidField and BoolField casts work like the others: if the object stored under the
		/// name does not match, they throw InvalidCastException.
		/// </summary>
		public GuidField V016DisptID { get { return (GuidField)(this.Fields["V016DisptID"]); } }
		public StringField DT_SHORT_NAME { get { return (StringField)(this.Fields["DT_SHORT_NAME"]); } }
		public BoolField IsActive { get { return (BoolField)(this.Fields["IsActive"]); } }
		public StringField Filter { get { return (StringField)(this.Fields["Filter"]); } }
		#endregion

		#region GetInstance
		public static V016_DISPT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return (apartment == null) ? (V016_DISPT)V016_DISPT.GetInstance(_Entity, isNew) : (V016_DISPT)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Example: GetInstance("1") boxes the string as the key and goes through this overload,
		/// because a string cannot bind to the bool isNew parameter.
		/// </summary>
		public static V016_DISPT GetInstance(object primaryKey, Apartment apartment = null)
		{
			return (apartment == null) ? (V016_DISPT)V016_DISPT.GetInstance(_Entity, primaryKey) : (V016_DISPT)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		public const string ObjectDescription = "Классификатор типов диспансеризации ";
		public const string _Entity = "ISZL.V016_DISPT";

		/// <summary>
		/// The base is constructed by entity name, and this literal matches _Entity.
		/// </summary>
		public V016_DISPT() : base("ISZL.V016_DISPT")
		{}
	}
}
