/*
 * Gives the ISZL.DISP_DIRECT_FILE entity a typed class over ISZLDataObject, with no fields of its
 * own. The constructors hand _Entity or a given name to the base. The KernelGetObject overrides
 * build this class through those constructors. GetInstance fetches an object from the given
 * apartment, or from BaseObject when the apartment is null, then casts it.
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
	/// Файл направлений на диспансеризацию
	/// </summary>
	[Serializable]
	public class DISP_DIRECT_FILE : ISZLDataObject
	{
		#region Имена атрибутов


		#endregion

		public new const string ObjectDescription = "Файл направлений на диспансеризацию";
		public new const string _Entity = "ISZL.DISP_DIRECT_FILE";


		public DISP_DIRECT_FILE() : base(_Entity) { }
		protected DISP_DIRECT_FILE(string DataName) : base(DataName) { }
		protected DISP_DIRECT_FILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected DISP_DIRECT_FILE(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT_FILE(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DISP_DIRECT_FILE(DataName);
		}

		#region Поля


		#endregion

		#region GetInstance

		/// <summary>
		/// A call with no arguments binds here with isNew true. GetInstance(5) binds to the key
		/// overload instead, since an int does not convert to bool.
		/// </summary>
		public static new DISP_DIRECT_FILE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return ((DISP_DIRECT_FILE)(apartment == null ? BaseObject.GetInstance(_Entity, isNew) : apartment.GetInstance(_Entity, isNew)));
		}

		public static new DISP_DIRECT_FILE GetInstance(object primaryKey, Apartment apartment = null)
		{
			return ((DISP_DIRECT_FILE)(apartment == null ? BaseObject.GetInstance(_Entity, primaryKey) : apartment.GetInstance(_Entity, primaryKey)));
		}

		#endregion
	}
}
