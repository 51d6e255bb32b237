/*
 * Stores one link between a PACKAGE_TYPE and a ROLES record, described as access to load packages.
 * Both links live in the inherited Fields collection under the string name constants declared
 * here, and the typed properties read and write through those names. The static GetInstance
 * overloads create or load instances by the entity name ISZL.PACKAGE_TYPE_ROLES, either through
 * the static BaseObject factory or through a given Apartment.
 */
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
	[Serializable]
    public class PACKAGE_TYPE_ROLES : ISZLDataObject
    {
		public PACKAGE_TYPE_ROLES() : base(_Entity){}
		protected PACKAGE_TYPE_ROLES(string DataName) : base(DataName) {}
		protected PACKAGE_TYPE_ROLES(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected PACKAGE_TYPE_ROLES(SerializationInfo info, StreamingContext context) : base(info, context) {}
		/// <summary>
		/// Both overrides construct a PACKAGE_TYPE_ROLES rather than a base object, so the casts in
		/// the GetInstance methods below succeed on objects obtained through them.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{
			return new PACKAGE_TYPE_ROLES(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new PACKAGE_TYPE_ROLES(this.DataName);
		}
		
		#region Атрибуты ---------------------------------------------------------
		public const string aPackageTypeRolesID = "PackageTypeRolesID";
		#endregion

		#region Поля -------------------------------------------------------------
		public const string pPackageType = "PackageType";
		public const string pRoles = "Roles";
		#endregion

		#region Коллекции --------------------------------------------------------
		#endregion

		#region Области ----------------------------------------------------------
		#endregion

		#region Группы ----------------------------------------------------------
		#endregion

		#region Параметризованный запрос -----------------------------------------
		/// <summary>
		/// The cast assumes the field stored under PackageTypeRolesID is a GuidField; a field of
		/// another kind makes this getter throw InvalidCastException.
		/// </summary>
		public GuidField PackageTypeRolesID { get { return (GuidField)this.Fields[aPackageTypeRolesID]; } }
		#endregion
		
		#region Внешние ключи ---------------------------------------------------
		public PACKAGE_TYPE PackageType
		{
			// The link is held as the referenced object in the field's Value; a null value comes
			// back as null, and a value of another type throws on the cast.
			get { return (PACKAGE_TYPE)Fields[pPackageType].Value; }
			set { Fields[pPackageType].Value = value; }
		}

		public ROLES Roles
		{
			get { return (ROLES)Fields[pRoles].Value; }
			set { Fields[pRoles].Value = value; }
		}

		#endregion

		#region Описание объекта -------------------------------------------------
		public const string ObjectDescription = "Доступы до пакетов загрузки";
		public const string _Entity = "ISZL.PACKAGE_TYPE_ROLES";
		/// <summary>
		/// A null apartment routes to the static BaseObject factory, otherwise the apartment's own
		/// factory is used; both are keyed by _Entity and the result is cast to this class.
		/// </summary>
		public static PACKAGE_TYPE_ROLES GetInstance(bool isNew = true, Apartment apartment = null)
{
			if( apartment == null )
				return (PACKAGE_TYPE_ROLES) BaseObject.GetInstance(_Entity, isNew);
			return (PACKAGE_TYPE_ROLES) apartment.GetInstance(_Entity, isNew);
		}
		public static PACKAGE_TYPE_ROLES GetInstance(object primaryKey, Apartment apartment = null)
{
			if( apartment == null )
				return (PACKAGE_TYPE_ROLES) BaseObject.GetInstance(_Entity, primaryKey);
			return (PACKAGE_TYPE_ROLES) apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Шаги для обращения к полям объекта -------------------------------
		/// <summary>
		/// Each step wraps the same name constant that the matching property passes to Fields, so
		/// both refer to one string.
		/// </summary>
		public static readonly StepString siaPackageTypeRolesID = new StepString(aPackageTypeRolesID);
		public static readonly StepString sipPackageType = new StepString(pPackageType);
		public static readonly StepString sipRoles = new StepString(pRoles);
		#endregion
	}
}
