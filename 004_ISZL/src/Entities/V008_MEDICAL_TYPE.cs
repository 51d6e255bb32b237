/*
 * Typed record for the entity "ISZL.V008_MEDICAL_TYPE" with an integer IDVMP, text VMPNAME and
 * RegionalCode, and DATEBEG/DATEEND dates. Callers obtain instances through GetInstance, which
 * takes the static path when no Apartment is given and the apartment's own GetInstance otherwise.
 * The typed properties then expose the underlying field objects by name.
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

	/// <summary>
	/// Paired with the protected (SerializationInfo, StreamingContext) constructor below, which
	/// passes the restored state on to the base.
	/// </summary>
	[Serializable]
	public class V008_MEDICAL_TYPE : ISZLDataObject
	{
		protected V008_MEDICAL_TYPE(string DataName) : base(DataName)
		{
		}

		protected V008_MEDICAL_TYPE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected V008_MEDICAL_TYPE(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Yields a new V008_MEDICAL_TYPE bound to the given description, apartment and key on
		/// every call.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new V008_MEDICAL_TYPE(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new V008_MEDICAL_TYPE(this.DataName);
		}

		#region SIA fields
		/// <summary>
		/// Each sia field holds its attribute name as a StepString that is built once, when the
		/// type is initialized.
		/// </summary>
		public static readonly StepString siaIDVMP = new StepString(aIDVMP);
		public static readonly StepString siaVMPNAME = new StepString(aVMPNAME);
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		public static readonly StepString siaRegionalCode = new StepString(aRegionalCode);
		#endregion

		#region Attributes paths

		public const string aIDVMP = "IDVMP";
		public const string aVMPNAME = "VMPNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		public const string aRegionalCode = "RegionalCode";
		#endregion

		#region Fields
		/// <summary>
		/// Each property indexes Fields on every access instead of caching the result, so it
		/// reflects whatever field object the base currently holds under that name.
		/// </summary>
		public IntField IDVMP { get { return (IntField)(this.Fields["IDVMP"]); } }
		public StringField VMPNAME { get { return (StringField)(this.Fields["VMPNAME"]); } }
		public DateTimeField DATEBEG { get { return (DateTimeField)(this.Fields["DATEBEG"]); } }
		public DateTimeField DATEEND { get { return (DateTimeField)(this.Fields["DATEEND"]); } }
		public StringField RegionalCode { get { return (StringField)(this.Fields["RegionalCode"]); } }
		#endregion

		#region GetInstance
		public static V008_MEDICAL_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return (apartment == null) ? (V008_MEDICAL_TYPE)V008_MEDICAL_TYPE.GetInstance(_Entity, isNew) : (V008_MEDICAL_TYPE)apartment.GetInstance(_Entity, isNew);
		}

		public static V008_MEDICAL_TYPE GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A null apartment sends the lookup through the inherited static overload, and
			// otherwise the apartment resolves the key. In both cases the result is cast and
			// throws InvalidCastException if it is not a V008_MEDICAL_TYPE.
			return (apartment == null) ? (V008_MEDICAL_TYPE)V008_MEDICAL_TYPE.GetInstance(_Entity, primaryKey) : (V008_MEDICAL_TYPE)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		public const string ObjectDescription = "Классификатор видов медицинской помощи";
		public const string _Entity = "ISZL.V008_MEDICAL_TYPE";

		/// <summary>
		/// The base is constructed by entity name, so this literal must stay equal to _Entity.
		/// </summary>
		public V008_MEDICAL_TYPE() : base("ISZL.V008_MEDICAL_TYPE")
		{}
	}
}
