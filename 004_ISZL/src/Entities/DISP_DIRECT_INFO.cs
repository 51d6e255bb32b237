/*
 * Gives the ISZL.DISP_DIRECT_INFO entity its typed class over ISZLDataObject, linking an informing
 * record to a dispensary referral and to an insured person. The date, type, method and
 * organisation fields sit in its other part. The links are read by casting the field's Value and
 * written by assigning it. Instances come from the constructors, from the KernelGetObject
 * overrides, or from GetInstance, which looks in the given apartment or else in BaseObject.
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
	/// Информирование о диспансеризации
	/// </summary>
	[Serializable]
	public partial class DISP_DIRECT_INFO : ISZLDataObject
	{
		#region Имена атрибутов

		public const string pDispDirect = "DispDirect";
		public const string pInsured = "Insured";

		#endregion

		public new const string ObjectDescription = "Информирование о диспансеризации";
		public new const string _Entity = "ISZL.DISP_DIRECT_INFO";

		/// <summary>
		/// Built once from the link names and shared by every caller.
		/// </summary>
		public static readonly StepString sipDispDirect = new StepString(pDispDirect);
		public static readonly StepString sipInsured = new StepString(pInsured);

		public DISP_DIRECT_INFO() : base(_Entity) { }
		protected DISP_DIRECT_INFO(string DataName) : base(DataName) { }
		protected DISP_DIRECT_INFO(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected DISP_DIRECT_INFO(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT_INFO(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DISP_DIRECT_INFO(DataName);
		}

		#region Поля

		/// <summary>
		/// Typed as DISP_DIRECT_BASE, so the cast accepts an object of that class or of a class
		/// derived from it. An object of another class throws InvalidCastException on read.
		/// </summary>
		public DISP_DIRECT_BASE DispDirect { get { return (DISP_DIRECT_BASE)Fields[pDispDirect].Value; } set { Fields[pDispDirect].Value = value; } }
		public INSURED Insured { get { return (INSURED)Fields[pInsured].Value; } set { Fields[pInsured].Value = value; } }

		#endregion

		#region GetInstance

		public static new DISP_DIRECT_INFO GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return ((DISP_DIRECT_INFO)(apartment == null ? BaseObject.GetInstance(_Entity, isNew) : apartment.GetInstance(_Entity, isNew)));
		}

		public static new DISP_DIRECT_INFO GetInstance(object primaryKey, Apartment apartment = null)
		{
			return ((DISP_DIRECT_INFO)(apartment == null ? BaseObject.GetInstance(_Entity, primaryKey) : apartment.GetInstance(_Entity, primaryKey)));
		}

		#endregion
	}
}
