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
	/// Медицинская организация
	/// </summary>
	[Serializable]
	public partial class MO : ORGANIZATION
	{
		#region Имена атрибутов

		public const string pF003Mo = "F003Mo";

		#endregion

		public new const string ObjectDescription = "Медицинская организация";
		public new const string _Entity = "ISZL.MO";
		/// <summary>
		/// Unlike F002_SMO, this entity also exposes a DataType built from its entity name.
		/// </summary>
		public static readonly DataType DataType = new DataType(_Entity);

		public static readonly StepString sipF003Mo = new StepString(pF003Mo);

		public MO() : base(_Entity) { }
		protected MO(string DataName) : base(DataName) { }
		protected MO(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected MO(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new MO(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new MO(DataName);
		}

		#region Поля

		/// <summary>
		/// The linked object is read and written through the field's Value. The getter gives null
		/// when nothing is linked, and throws InvalidCastException if the value is of another
		/// class.
		/// </summary>
		public F003_MO F003Mo { get { return (F003_MO)Fields[pF003Mo].Value; } set { Fields[pF003Mo].Value = value; } }

		#endregion

		#region GetInstance

		/// <summary>
		/// With no apartment the instance comes from BaseObject, otherwise from that apartment; the
		/// cast throws if the entity name gives another class.
		/// </summary>
		public static new MO GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return ((MO)(apartment == null ? BaseObject.GetInstance(_Entity, isNew) : apartment.GetInstance(_Entity, isNew)));
		}

		public static new MO GetInstance(object primaryKey, Apartment apartment = null)
		{
			return ((MO)(apartment == null ? BaseObject.GetInstance(_Entity, primaryKey) : apartment.GetInstance(_Entity, primaryKey)));
		}

		#endregion
	}
}
