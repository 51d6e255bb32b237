using System;
using System.Runtime.Serialization;
using PriteTra.Expression;
using VCLib.Entities;
using VCLib.Expressions.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Handlers;
using PriteTra.Common.UI;
using PriteTra.Common.UI.Commands;
using PriteTra.Description;
using PriteTra.Service;

namespace ISZL.Entities
{
	/// <summary>
	/// Organization named in an appeal. It extends the ZENDEZO base of the same name under the entity
	/// name ISZL.APPEAL_COMPLAINTS and adds only the Organization link.
	/// </summary>
	[Serializable]
    public class APPEAL_COMPLAINTS : ZENDEZO.Entities.APPEAL_COMPLAINTS
    {
		public APPEAL_COMPLAINTS() : base(_Entity){}
		protected APPEAL_COMPLAINTS(string DataName) : base(DataName) {}
		protected APPEAL_COMPLAINTS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected APPEAL_COMPLAINTS(SerializationInfo info, StreamingContext context) : base(info, context) {}
		/// <summary>
		/// Overrides return this subclass so loads under the ISZL description do not yield the ZENDEZO
		/// base type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{
			return new APPEAL_COMPLAINTS(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new APPEAL_COMPLAINTS(this.DataName);
		}
		
		#region Атрибуты ---------------------------------------------------------
		#endregion

		#region Поля -------------------------------------------------------------
		public const string pOrganization = "Organization";
		#endregion

		#region Коллекции --------------------------------------------------------
		#endregion

		#region Области ----------------------------------------------------------
		#endregion

		#region Группы ----------------------------------------------------------
		#endregion

		#region Параметризованный запрос -----------------------------------------
		#endregion
		
		#region Внешние ключи ---------------------------------------------------
		/// <summary>
		/// The cast requires the stored value to be an ORGANIZATION or null; anything else throws
		/// on read.
		/// </summary>
		public ORGANIZATION Organization
		{
			get { return (ORGANIZATION)Fields[pOrganization].Value; }
			set { Fields[pOrganization].Value = value; }
		}

		#endregion

		#region Описание объекта -------------------------------------------------
		public const string ObjectDescription = "Организации в обращениях";
		public const string _Entity = "ISZL.APPEAL_COMPLAINTS";
		/// <summary>
		/// Using the ISZL entity name means the created objects are this subclass, not the ZENDEZO
		/// base.
		/// </summary>
		public static APPEAL_COMPLAINTS GetInstance(bool isNew = true, Apartment apartment = null)
{
			if( apartment == null )
				return (APPEAL_COMPLAINTS) BaseObject.GetInstance(_Entity, isNew);
			return (APPEAL_COMPLAINTS) apartment.GetInstance(_Entity, isNew);
		}
		public static APPEAL_COMPLAINTS GetInstance(object primaryKey, Apartment apartment = null)
{
			if( apartment == null )
				return (APPEAL_COMPLAINTS) BaseObject.GetInstance(_Entity, primaryKey);
			return (APPEAL_COMPLAINTS) apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Шаги для обращения к полям объекта -------------------------------
		public static readonly StepString sipOrganization = new StepString(pOrganization);
		#endregion
	}
}
