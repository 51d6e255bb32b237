/*
 * Typed record for the entity "ISZL.V012_OUTCOME" with an integer IDIZ, text IZNAME, RegionalCode
 * and RegionalName, and a DATEBEG/DATEEND date pair. It has no links or child lists, and every
 * value goes through the base Fields collection by name. Instances come from GetInstance, with or
 * without an Apartment.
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
	public class V012_OUTCOME : ISZLDataObject
	{
		protected V012_OUTCOME(string DataName) : base(DataName)
		{
		}

		protected V012_OUTCOME(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Called during deserialization. It only forwards to the base, since this class declares
		/// no instance fields.
		/// </summary>
		protected V012_OUTCOME(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new V012_OUTCOME(od, apartment, pkValue);
		}

		/// <summary>
		/// Makes a blank V012_OUTCOME that carries this object's DataName; field values are not
		/// copied.
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			return new V012_OUTCOME(this.DataName);
		}

		#region SIA fields
		/// <summary>
		/// These fields are static readonly, so the wrappers are shared by all instances and cannot
		/// be reassigned.
		/// </summary>
		public static readonly StepString siaIDIZ = new StepString(aIDIZ);
		public static readonly StepString siaIZNAME = new StepString(aIZNAME);
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		public static readonly StepString siaRegionalCode = new StepString(aRegionalCode);
		public static readonly StepString siaRegionalName = new StepString(aRegionalName);
		#endregion

		#region Attributes paths

		public const string aIDIZ = "IDIZ";
		public const string aIZNAME = "IZNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		public const string aRegionalCode = "RegionalCode";
		public const string aRegionalName = "RegionalName";
		#endregion

		#region Fields
		/// <summary>
		/// The value is cast from whatever Fields holds under "IDIZ"; if that object is not an
		/// IntField, the cast throws.
		/// </summary>
		public IntField IDIZ { get { return (IntField)(this.Fields["IDIZ"]); } }
		public StringField IZNAME { get { return (StringField)(this.Fields["IZNAME"]); } }
		public DateTimeField DATEBEG { get { return (DateTimeField)(this.Fields["DATEBEG"]); } }
		public DateTimeField DATEEND { get { return (DateTimeField)(this.Fields["DATEEND"]); } }
		public StringField RegionalCode { get { return (StringField)(this.Fields["RegionalCode"]); } }
		public StringField RegionalName { get { return (StringField)(this.Fields["RegionalName"]); } }
		#endregion

		#region GetInstance
		public static V012_OUTCOME GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// With an apartment, the call goes to that apartment's GetInstance, so the record is
			// created or found there instead of through the type's static path.
			return (apartment == null) ? (V012_OUTCOME)V012_OUTCOME.GetInstance(_Entity, isNew) : (V012_OUTCOME)apartment.GetInstance(_Entity, isNew);
		}

		public static V012_OUTCOME GetInstance(object primaryKey, Apartment apartment = null)
		{
			return (apartment == null) ? (V012_OUTCOME)V012_OUTCOME.GetInstance(_Entity, primaryKey) : (V012_OUTCOME)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		/// <summary>
		/// Human-readable description text in Russian, kept as a compile-time constant next to
		/// _Entity.
		/// </summary>
		public const string ObjectDescription = "Классификатор исходов заболевания";
		public const string _Entity = "ISZL.V012_OUTCOME";

		public V012_OUTCOME() : base("ISZL.V012_OUTCOME")
		{}
	}
}
