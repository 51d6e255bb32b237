/*
 * Gives typed access to the entity "ISZL.V018_VID_VMP", whose five fields are a Guid, two strings
 * and two dates. Instances come from the static GetInstance overloads, which use the active
 * apartment when the apartment argument is null. Those overloads cast whatever the apartment or
 * base returns to V018_VID_VMP. The KernelGetObject overrides make the base produce this subclass.
 * GetInstance(null) cannot bind to the bool overload, so it resolves to the key overload with a
 * null primaryKey.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Host;
using PriteTra.IO;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Entities
{
	// ------------------------------------------------------------------
	/// <summary>
	/// Объект класса V018_VID_VMP.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V018_VID_VMP : ISZLDataObject
	{
		/// <summary>
		/// Binds a fresh object to _Entity; the other constructors hand their arguments to the base
		/// unchanged.
		/// </summary>
		public V018_VID_VMP() : base(_Entity) { }
		protected V018_VID_VMP(string DataName) : base(DataName) { }
		protected V018_VID_VMP(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// This is the deserialization constructor the runtime expects on ISerializable types. It
		/// keeps [Serializable] working for this subclass.
		/// </summary>
		protected V018_VID_VMP(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// The overrides return this class rather than BaseObject, so the casts in GetInstance
		/// succeed for objects built this way.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V018_VID_VMP(od, apartment, pkValue); }
		/// <summary>
		/// The copy shares this object's DataName.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V018_VID_VMP(DataName); }

		#region Поля и константы

		/// <summary>
		/// Each constant keys one entry in Fields and is also wrapped by a StepString below, so
		/// renaming a key means editing only this line.
		/// </summary>
		public const string aV018VidVmpID	= "V018VidVmpID";
		public const string aIDHVID			= "IDHVID";
		public const string aHVIDNAME		= "HVIDNAME";
		public const string aDATEBEG		= "DATEBEG";
		public const string aDATEEND		= "DATEEND";
		
		/// <summary>
		/// V018VidVmpID is a GuidField, unlike the integer codes of some sibling classes. Casting
		/// it to IntField or StringField throws InvalidCastException.
		/// </summary>
		public GuidField V018VidVmpID	{ get { return (GuidField)Fields[aV018VidVmpID]; } }
		public StringField IDHVID		{ get { return (StringField)Fields[aIDHVID]; } }
		public StringField HVIDNAME		{ get { return (StringField)Fields[aHVIDNAME]; } }
		public DateTimeField DATEBEG	{ get { return (DateTimeField)Fields[aDATEBEG]; } }
		public DateTimeField DATEEND	{ get { return (DateTimeField)Fields[aDATEEND]; } }

		#endregion
		#region Переопределение

		/// <summary>
		/// A human-readable label for the entity. As a const, its text is embedded in every caller
		/// at compile time.
		/// </summary>
		public const string ObjectDescription = "Классификатор видов высокотехнологичной медицинской помощи";
		/// <summary>
		/// This evaluates to "ISZL.V018_VID_VMP" at compile time, and GetInstance passes it as the
		/// entity to create or fetch.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V018_VID_VMP";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V018_VID_VMP по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V018_VID_VMP GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V018_VID_VMP)GetInstance(_Entity, isNew)
					:	(V018_VID_VMP)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V018_VID_VMP по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V018_VID_VMP GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V018_VID_VMP)GetInstance(_Entity, primaryKey)
					:	(V018_VID_VMP)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// Static readonly, so each StepString is built once per process and holds the same name as
		/// its field constant.
		/// </summary>
		public static readonly StepString siaV018VidVmpID	= new StepString(aV018VidVmpID);
		public static readonly StepString siaIDHVID			= new StepString(aIDHVID);
		public static readonly StepString siaHVIDNAME		= new StepString(aHVIDNAME);
		public static readonly StepString siaDATEBEG		= new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND		= new StepString(aDATEEND);

		#endregion
	}
}
