/*
 * Gives the ISZL.DISP_DIRECT_IDENT entity its typed class over ISZLDataObject. Its other part
 * holds the fields of the incoming file and of the identification answer, with their times.
 * Instances come from the public constructor or from GetInstance. GetInstance looks up _Entity in
 * the given apartment, or in BaseObject when the apartment is null, and casts the result.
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
	/// Файл идентификации направлений на диспансеризацию
	/// </summary>
	[Serializable]
	public partial class DISP_DIRECT_IDENT : ISZLDataObject
	{
		#region Имена атрибутов


		#endregion

		public new const string ObjectDescription = "Файл идентификации направлений на диспансеризацию";
		public new const string _Entity = "ISZL.DISP_DIRECT_IDENT";


		public DISP_DIRECT_IDENT() : base(_Entity) { }
		protected DISP_DIRECT_IDENT(string DataName) : base(DataName) { }
		protected DISP_DIRECT_IDENT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected DISP_DIRECT_IDENT(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT_IDENT(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DISP_DIRECT_IDENT(DataName);
		}

		#region Поля


		#endregion

		#region GetInstance

		public static new DISP_DIRECT_IDENT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return ((DISP_DIRECT_IDENT)(apartment == null ? BaseObject.GetInstance(_Entity, isNew) : apartment.GetInstance(_Entity, isNew)));
		}

		/// <summary>
		/// A key passed as a boxed bool typed as object reaches this overload. A bool literal would
		/// bind to the isNew overload instead.
		/// </summary>
		public static new DISP_DIRECT_IDENT GetInstance(object primaryKey, Apartment apartment = null)
		{
			return ((DISP_DIRECT_IDENT)(apartment == null ? BaseObject.GetInstance(_Entity, primaryKey) : apartment.GetInstance(_Entity, primaryKey)));
		}

		#endregion
	}
}
