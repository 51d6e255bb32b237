/*
 * Typed record for the entity "ISZL.V006_MEDICAL_TERMS": integer IDUMP and OtherCode, text UMPNAME
 * and RegionalCode, and a DATEBEG/DATEEND date pair. The sia constants wrap the attribute names as
 * StepString values, and the Fields properties fetch the live field objects by name. GetInstance
 * creates or loads records through the shared static path when no Apartment is given, and through
 * the supplied Apartment otherwise.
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
	public partial class V006_MEDICAL_TERMS : ISZLDataObject
	{
		/// <summary>
		/// Used by KernelGetObject() to make a blank object that carries the same DataName.
		/// </summary>
		protected V006_MEDICAL_TERMS(string DataName) : base(DataName)
		{
		}
		protected V006_MEDICAL_TERMS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		/// <summary>
		/// Deserialization constructor that hands the SerializationInfo straight to the base; this
		/// class declares no instance fields of its own to restore.
		/// </summary>
		protected V006_MEDICAL_TERMS(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new V006_MEDICAL_TERMS(od, apartment, pkValue);
		}
		/// <summary>
		/// Returns a new blank object with this instance's DataName; field values are not copied.
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			return new V006_MEDICAL_TERMS(this.DataName);
		}
		#region SIA fields
		public static readonly StepString siaIDUMP = new StepString(aIDUMP);
		public static readonly StepString siaUMPNAME = new StepString(aUMPNAME);
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		public static readonly StepString siaOtherCode = new StepString(aOtherCode);
		public static readonly StepString siaRegionalCode = new StepString(aRegionalCode);
		#endregion

		#region Attributes paths

		public const string aIDUMP = "IDUMP";
		public const string aUMPNAME = "UMPNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		public const string aOtherCode = "OtherCode";
		public const string aRegionalCode = "RegionalCode";
		#endregion

		#region Fields
		public IntField IDUMP { get { return (IntField)(this.Fields["IDUMP"]); } }
		public StringField UMPNAME { get { return (StringField)(this.Fields["UMPNAME"]); } }
		/// <summary>
		/// Both dates come back as DateTimeField objects, so callers read or write the date through
		/// the field rather than receiving a DateTime directly.
		/// </summary>
		public DateTimeField DATEBEG { get { return (DateTimeField)(this.Fields["DATEBEG"]); } }
		public DateTimeField DATEEND { get { return (DateTimeField)(this.Fields["DATEEND"]); } }
		public IntField OtherCode { get { return (IntField)(this.Fields["OtherCode"]); } }
		public StringField RegionalCode { get { return (StringField)(this.Fields["RegionalCode"]); } }
		#endregion

		#region GetInstance
		public static V006_MEDICAL_TERMS GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return (apartment == null) ? (V006_MEDICAL_TERMS)V006_MEDICAL_TERMS.GetInstance(_Entity, isNew) : (V006_MEDICAL_TERMS)apartment.GetInstance(_Entity, isNew);
		}
		/// <summary>
		/// A bool argument binds to the isNew overload above, so a boolean key has to be passed as
		/// object to reach this one; an int key such as 3 is boxed to object and lands here.
		/// </summary>
		public static V006_MEDICAL_TERMS GetInstance(object primaryKey, Apartment apartment = null)
		{
			return (apartment == null) ? (V006_MEDICAL_TERMS)V006_MEDICAL_TERMS.GetInstance(_Entity, primaryKey) : (V006_MEDICAL_TERMS)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		public const string ObjectDescription = "Классификатор условий оказания медицинской помощи";
		public const string _Entity = "ISZL.V006_MEDICAL_TERMS";

		public V006_MEDICAL_TERMS() : base("ISZL.V006_MEDICAL_TERMS")
		{}
	}
}
