/*
 * Wraps one framework data object for the entity "ISZL.V005_SEX" as a typed record with an integer
 * IDPOL and a text POLNAME, reached through GetInstance either through the type's static path or
 * through a given Apartment.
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
	public partial class V005_SEX : ISZLDataObject
	{
		protected V005_SEX(string DataName) : base(DataName)
		{
		}

		protected V005_SEX(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected V005_SEX(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Creates a new object of this concrete type for the given description, apartment and key;
		/// nothing is cached or looked up in this method.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new V005_SEX(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new V005_SEX(this.DataName);
		}

		#region SIA fields
		/// <summary>
		/// The names used here are compile-time constants, so referring to them before their
		/// declarations below is safe during static initialization.
		/// </summary>
		public static readonly StepString siaIDPOL = new StepString(aIDPOL);
		public static readonly StepString siaPOLNAME = new StepString(aPOLNAME);
		#endregion

		#region Attributes paths

		public const string aIDPOL = "IDPOL";
		public const string aPOLNAME = "POLNAME";
		#endregion

		#region Fields
		/// <summary>
		/// The key is a literal that must match aIDPOL; if the object stored under this name is not
		/// an IntField, the cast throws InvalidCastException.
		/// </summary>
		public IntField IDPOL { get { return (IntField)(this.Fields["IDPOL"]); } }
		public StringField POLNAME { get { return (StringField)(this.Fields["POLNAME"]); } }
		#endregion

		#region GetInstance
		public static V005_SEX GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// The arguments (string, bool) match neither of this class's own overloads, so this
			// call resolves to the inherited static GetInstance and does not recurse.
			return (apartment == null) ? (V005_SEX)V005_SEX.GetInstance(_Entity, isNew) : (V005_SEX)apartment.GetInstance(_Entity, isNew);
		}

		public static V005_SEX GetInstance(object primaryKey, Apartment apartment = null)
		{
			return (apartment == null) ? (V005_SEX)V005_SEX.GetInstance(_Entity, primaryKey) : (V005_SEX)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		public const string ObjectDescription = "Классификатор пола застрахованного";
		public const string _Entity = "ISZL.V005_SEX";

		public V005_SEX() : base("ISZL.V005_SEX")
		{}
	}
}
