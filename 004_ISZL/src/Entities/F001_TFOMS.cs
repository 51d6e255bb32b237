/*
 * Gives the ISZL.F001_TFOMS classifier a typed class over ISZLDataObject; its other part exposes
 * the fund code, name and end date. The constructors pass _Entity or a given name to the base, and
 * KernelGetObject builds this class from the same arguments. GetInstance fetches a new or keyed
 * object from the given apartment, or from BaseObject when none is passed, and casts it.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// Классификатор территориальных фондов ОМС
	/// </summary>
	[Serializable]
	public partial class F001_TFOMS : ISZLDataObject
	{
		#region Имена атрибутов


		#endregion

		public new const string ObjectDescription = "Классификатор территориальных фондов ОМС";
		public new const string _Entity = "ISZL.F001_TFOMS";


		public F001_TFOMS() : base(_Entity) { }
		protected F001_TFOMS(string DataName) : base(DataName) { }
		protected F001_TFOMS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected F001_TFOMS(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new F001_TFOMS(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new F001_TFOMS(DataName);
		}

		#region Поля


		#endregion

		#region GetInstance

		/// <summary>
		/// Omitting both arguments yields isNew true and the BaseObject lookup.
		/// </summary>
		public static new F001_TFOMS GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return ((F001_TFOMS)(apartment == null ? BaseObject.GetInstance(_Entity, isNew) : apartment.GetInstance(_Entity, isNew)));
		}

		public static new F001_TFOMS GetInstance(object primaryKey, Apartment apartment = null)
		{
			return ((F001_TFOMS)(apartment == null ? BaseObject.GetInstance(_Entity, primaryKey) : apartment.GetInstance(_Entity, primaryKey)));
		}

		#endregion
	}
}
