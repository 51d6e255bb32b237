/*
 * Typed record for the entity "ISZL.V014_MEDICAL_FORM" with an integer IDFRMMP, a text FRMMPNAME
 * and a DATEBEG/DATEEND pair. The KernelGetObject overrides return new instances of this exact
 * type, and the field properties read field objects by name. GetInstance creates or loads records
 * globally or within an Apartment.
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
	public partial class V014_MEDICAL_FORM : ISZLDataObject
	{
		protected V014_MEDICAL_FORM(string DataName) : base(DataName)
		{
		}
		/// <summary>
		/// Binds the new object to an object description, an Apartment and a primary key value, all
		/// of which the base handles.
		/// </summary>
		protected V014_MEDICAL_FORM(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		protected V014_MEDICAL_FORM(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		/// <summary>
		/// Returns a new V014_MEDICAL_FORM and passes the (od, apartment, pkValue) arguments
		/// through unchanged.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new V014_MEDICAL_FORM(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new V014_MEDICAL_FORM(this.DataName);
		}
		#region SIA fields
		/// <summary>
		/// Four wrappers, one for each attribute name below, in the same order.
		/// </summary>
		public static readonly StepString siaIDFRMMP = new StepString(aIDFRMMP);
		public static readonly StepString siaFRMMPNAME = new StepString(aFRMMPNAME);
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		#endregion

		#region Attributes paths

		public const string aIDFRMMP = "IDFRMMP";
		public const string aFRMMPNAME = "FRMMPNAME";
		public const string aDATEBEG = "DATEBEG";
		public const string aDATEEND = "DATEEND";
		#endregion

		#region Fields
		/// <summary>
		/// The class is partial, so other parts may add members, but these property names and their
		/// Fields keys are fixed here.
		/// </summary>
		public IntField IDFRMMP { get { return (IntField)(this.Fields["IDFRMMP"]); } }
		public StringField FRMMPNAME { get { return (StringField)(this.Fields["FRMMPNAME"]); } }
		public DateTimeField DATEBEG { get { return (DateTimeField)(this.Fields["DATEBEG"]); } }
		public DateTimeField DATEEND { get { return (DateTimeField)(this.Fields["DATEEND"]); } }
		#endregion

		#region GetInstance
		public static V014_MEDICAL_FORM GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return (apartment == null) ? (V014_MEDICAL_FORM)V014_MEDICAL_FORM.GetInstance(_Entity, isNew) : (V014_MEDICAL_FORM)apartment.GetInstance(_Entity, isNew);
		}
		public static V014_MEDICAL_FORM GetInstance(object primaryKey, Apartment apartment = null)
		{
			// The key is passed on as is, with no type check in this method. The cast of the
			// result throws if the returned object is not a V014_MEDICAL_FORM.
			return (apartment == null) ? (V014_MEDICAL_FORM)V014_MEDICAL_FORM.GetInstance(_Entity, primaryKey) : (V014_MEDICAL_FORM)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		public const string ObjectDescription = "Классификатор форм оказания медицинской помощи";
		public const string _Entity = "ISZL.V014_MEDICAL_FORM";

		public V014_MEDICAL_FORM() : base("ISZL.V014_MEDICAL_FORM")
		{}
	}
}
