/*
 * Defines the policy entity as a data object of the framework, with Series, Number and SpolNpol
 * string attributes and a related F008_OMS_TYPE object. Instances come from the static GetInstance
 * overloads, and StepString paths name the attributes. It adds no initialisation or validation of
 * its own, so both come from ISZLDataObject.
 */
using System;
using System.Runtime.Serialization;
using VCLib.Common;
using VCLib.Common.Resources;
using VCLib.SDProcessing.Contexts;
using VCLib.CheckExtensions;
using e = PriteTra.Entities;
using s = PriteTra.Supports;
using com = PriteTra.Common;
using c = PriteTra.Common.Commands;
using d = PriteTra.Description;
using exc = PriteTra.Expression;
using f = PriteTra.Common.Fields;
using m = PriteTra.Metadata;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Metadata;
using VCLib.Common;
using ISZL.Entities;

namespace ISZL.Entities {

	/// <summary>
	/// Unlike the other entities here, POLICY is declared as a non-partial class.
	/// </summary>
	[Serializable]
	public class POLICY : ISZLDataObject {

		// Поля
		public const string aPolicyID = "PolicyID";
		public const string aSeries = "Series";
		public const string aNumber = "Number";
		public const string aSpolNpol = "SpolNpol";
		// Подчиненные
		public const string pOmsType = "OmsType";

		public const string ObjectDescription = "Полис";
		public const string _Entity = "ISZL.POLICY";

		public POLICY() : base(_Entity) { }
		protected POLICY(string DataName) : base(DataName) { }
		protected POLICY(d.IObjectDescription od, com.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected POLICY(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override BaseObject KernelGetObject(d.IObjectDescription od, com.Apartment apartment, object pkValue) { return new POLICY(od, apartment, pkValue); }
		/// <summary>
		/// Factory hooks the base class calls to build POLICY instances.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new POLICY(DataName); }

		#region Поля

		/// <summary>
		/// Each property casts the field stored under its attribute name; OmsType instead reads and
		/// writes the related object through the field's Value.
		/// </summary>
		public f::GuidField PolicyID { get { return (f::GuidField)Fields[aPolicyID]; } }
		public f::StringField Series { get { return (f::StringField)Fields[aSeries]; } }
		public f::StringField Number { get { return (f::StringField)Fields[aNumber]; } }
		public f::StringField SpolNpol { get { return (f::StringField)Fields[aSpolNpol]; } }
		public F008_OMS_TYPE OmsType { get { return (F008_OMS_TYPE)Fields[pOmsType].Value; } set { Fields[pOmsType].Value = value; } }

		#endregion


		/// <summary>Получить экземпляр объекта POLICY</summary>
		public static POLICY GetInstance(bool isNew = true, com.Apartment apartment = null) {
			// With no apartment, BaseObject.GetInstance supplies the object; otherwise the
			// apartment does. GetInstance() with no arguments picks this overload and asks for a
			// new policy.
			if (apartment == null) return (POLICY)com.BaseObject.GetInstance(_Entity, isNew);
			return (POLICY)apartment.GetInstance(_Entity, isNew);
		}
		/// <summary> Поиск объекта POLICY по первичному ключу</summary>
		public static POLICY GetInstance(object primaryKey, com.Apartment apartment = null) {
			// Finds an existing policy by primaryKey along the same route.
			if (apartment == null) return (POLICY)com.BaseObject.GetInstance(_Entity, primaryKey);
			return (POLICY)apartment.GetInstance(_Entity, primaryKey);
		}

		#region Пути
		/// <summary>
		/// Paths with the same names as the attribute constants.
		/// </summary>
		public static readonly StepString siaPolicyID = new StepString("PolicyID");
		public static readonly StepString siaSeries = new StepString("Series");
		public static readonly StepString siaNumber = new StepString("Number");
		public static readonly StepString siaSpolNpol = new StepString("SpolNpol");
		public static readonly StepString sipOmsType = new StepString("OmsType");
		#endregion
	} // POLICY
}
