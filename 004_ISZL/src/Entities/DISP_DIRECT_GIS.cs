/*
 * Gives the ISZL.DISP_DIRECT_GIS entity a typed class over ISZLDataObject, with no fields of its
 * own. The hidden _Entity constant names the entity for the parameterless constructor and for both
 * GetInstance lookups. Those lookups use the apartment when one is passed and BaseObject
 * otherwise.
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
	/// Файл направлений на диспансеризацию из ГИС
	/// </summary>
	[Serializable]
	public class DISP_DIRECT_GIS : ISZLDataObject
	{
		#region Имена атрибутов


		#endregion

		public new const string ObjectDescription = "Файл направлений на диспансеризацию из ГИС";
		public new const string _Entity = "ISZL.DISP_DIRECT_GIS";


		public DISP_DIRECT_GIS() : base(_Entity) { }
		protected DISP_DIRECT_GIS(string DataName) : base(DataName) { }
		protected DISP_DIRECT_GIS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected DISP_DIRECT_GIS(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Returns this class rather than a base object, built by the protected constructor with
		/// the same description, apartment and key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT_GIS(od, apartment, pkValue);
		}

		/// <summary>
		/// Passes on this object's DataName rather than _Entity, so an object built under another
		/// name keeps that name.
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			return new DISP_DIRECT_GIS(DataName);
		}

		#region Поля


		#endregion

		#region GetInstance

		public static new DISP_DIRECT_GIS GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return ((DISP_DIRECT_GIS)(apartment == null ? BaseObject.GetInstance(_Entity, isNew) : apartment.GetInstance(_Entity, isNew)));
		}

		public static new DISP_DIRECT_GIS GetInstance(object primaryKey, Apartment apartment = null)
		{
			return ((DISP_DIRECT_GIS)(apartment == null ? BaseObject.GetInstance(_Entity, primaryKey) : apartment.GetInstance(_Entity, primaryKey)));
		}

		#endregion
	}
}
