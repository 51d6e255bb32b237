/*
 * Typed record for the entity "ISZL.V009_RESULT": integer IDRMP and OtherCode, text RMPNAME,
 * RegionalCode and RegionalName, a DATEBEG/DATEEND pair, and a link field DL_USLOV that points to
 * a V006_MEDICAL_TERMS record. Plain attributes are exposed as field objects, while the link is
 * exposed as the referenced object itself, taken from the field's Value. GetInstance obtains
 * records either globally or within an Apartment.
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
	public class V009_RESULT : ISZLDataObject
	{
		protected V009_RESULT(string DataName) : base(DataName)
		{
		}

		protected V009_RESULT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected V009_RESULT(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Builds a new V009_RESULT for the given description, apartment and key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new V009_RESULT(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new V009_RESULT(this.DataName);
		}

		#region SIA fields
		public static readonly StepString siaIDRMP = new StepString(aIDRMP);
		public static readonly StepString siaRMPNAME = new StepString(aRMPNAME);
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		public static readonly StepString siaOtherCode = new StepString(aOtherCode);
		public static readonly StepString siaRegionalCode = new StepString(aRegionalCode);
		public static readonly StepString siaRegionalName = new StepString(aRegionalName);
		/// <summary>
		/// Built from pDL_USLOV, which is declared further down; as a compile-time constant it
		/// already has its value when this static initializer runs. The sip prefix matches the link
		/// constant it wraps.
		/// </summary>
		public static readonly StepString sipDL_USLOV = new StepString(pDL_USLOV);
		#endregion

		#region Attributes paths

		public const string aIDRMP = "IDRMP";
		public const string aRMPNAME = "RMPNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		public const string aOtherCode = "OtherCode";
		public const string aRegionalCode = "RegionalCode";
		public const string aRegionalName = "RegionalName";
		#endregion

		#region Fields
		public IntField IDRMP { get { return (IntField)(this.Fields["IDRMP"]); } }
		public StringField RMPNAME { get { return (StringField)(this.Fields["RMPNAME"]); } }
		public DateTimeField DATEBEG { get { return (DateTimeField)(this.Fields["DATEBEG"]); } }
		public DateTimeField DATEEND { get { return (DateTimeField)(this.Fields["DATEEND"]); } }
		public IntField OtherCode { get { return (IntField)(this.Fields["OtherCode"]); } }
		public StringField RegionalCode { get { return (StringField)(this.Fields["RegionalCode"]); } }
		public StringField RegionalName { get { return (StringField)(this.Fields["RegionalName"]); } }
		#endregion

		#region Links
		/// <summary>
		/// Name of the link field. It is also written as a literal inside DL_USLOV below, so both
		/// have to change together.
		/// </summary>
		public const string pDL_USLOV = "DL_USLOV";
		#endregion

		#region Link properties
		/// <summary>
		/// The getter casts Value to V006_MEDICAL_TERMS, so a null Value returns null, while an
		/// object of another type throws InvalidCastException. The setter stores the given object,
		/// or null, as the field's Value.
		/// </summary>
		public V006_MEDICAL_TERMS DL_USLOV { get { return (V006_MEDICAL_TERMS)this.Fields[ "DL_USLOV"].Value; } set { this.Fields[ "DL_USLOV"].Value = value; } }
		#endregion
		#region GetInstance
		public static V009_RESULT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Example: GetInstance() takes isNew = true with no apartment and calls the inherited
			// static GetInstance("ISZL.V009_RESULT", true).
			return (apartment == null) ? (V009_RESULT)V009_RESULT.GetInstance(_Entity, isNew) : (V009_RESULT)apartment.GetInstance(_Entity, isNew);
		}

		public static V009_RESULT GetInstance(object primaryKey, Apartment apartment = null)
		{
			return (apartment == null) ? (V009_RESULT)V009_RESULT.GetInstance(_Entity, primaryKey) : (V009_RESULT)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		public const string ObjectDescription = "Классификатор результатов обращения за медицинской помощью";
		public const string _Entity = "ISZL.V009_RESULT";

		public V009_RESULT() : base("ISZL.V009_RESULT")
		{}
	}
}
