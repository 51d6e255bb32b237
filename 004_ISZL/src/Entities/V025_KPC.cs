/*
 * Exposes the entity "ISZL.V025_KPC" as a typed object with a Guid, two strings and two dates.
 * Instances are created or fetched through the static GetInstance overloads. These route to the
 * inherited static GetInstance when apartment is null, or to apartment.GetInstance otherwise, and
 * cast the result to V025_KPC. GetInstance() alone creates a new object in the active apartment
 * because isNew defaults to true.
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
	/// Объект класса V025_KPC.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V025_KPC : ISZLDataObject
	{
		/// <summary>
		/// Binds the object to _Entity; the other constructors hand everything to the base.
		/// </summary>
		public V025_KPC() : base(_Entity) { }
		protected V025_KPC(string DataName) : base(DataName) { }
		protected V025_KPC(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// This is the deserialization constructor that ISerializable types need for the runtime to
		/// restore them.
		/// </summary>
		protected V025_KPC(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// Both hooks return V025_KPC, which lets the cast in each GetInstance overload succeed.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V025_KPC(od, apartment, pkValue); }
		/// <summary>
		/// The copy reuses this object's DataName.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V025_KPC(DataName); }

		#region Поля и константы

		/// <summary>
		/// Field keys, each also wrapped by a StepString. A key that does not match the entity's
		/// field name breaks its accessor.
		/// </summary>
		public const string aV025KpcID	= "V025KpcID";
		public const string aIDPC		= "IDPC";
		public const string aN_PC		= "N_PC";
		public const string aDATEBEG	= "DATEBEG";
		public const string aDATEEND	= "DATEEND";
		
		/// <summary>
		/// V025KpcID is a GuidField, while IDPC is a StringField. A cast to any other field type
		/// throws InvalidCastException.
		/// </summary>
		public GuidField V025KpcID	{ get { return (GuidField)Fields[aV025KpcID]; } }
		/// <summary>
		/// Lookup and cast run on every read, with no cached value.
		/// </summary>
		public StringField IDPC		{ get { return (StringField)Fields[aIDPC]; } }
		public StringField N_PC		{ get { return (StringField)Fields[aN_PC]; } }
		public DateTimeField DATEBEG	{ get { return (DateTimeField)Fields[aDATEBEG]; } }
		public DateTimeField DATEEND	{ get { return (DateTimeField)Fields[aDATEEND]; } }

		#endregion
		#region Переопределение

		/// <summary>
		/// This is a descriptive label only. It is a const, so its text is copied into callers at
		/// compile time.
		/// </summary>
		public const string ObjectDescription = "Классификатор целей посещения";
		/// <summary>
		/// Folded at compile time to "ISZL.V025_KPC"; the public constructor and both GetInstance
		/// overloads use this name.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V025_KPC";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V025_KPC по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V025_KPC GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V025_KPC)GetInstance(_Entity, isNew)
					:	(V025_KPC)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V025_KPC по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V025_KPC GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V025_KPC)GetInstance(_Entity, primaryKey)
					:	(V025_KPC)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// Five shared StepString instances are created once, one for each field constant above.
		/// </summary>
		public static readonly StepString siaV025KpcID	= new StepString(aV025KpcID);
		public static readonly StepString siaIDPC		= new StepString(aIDPC);
		public static readonly StepString siaN_PC		= new StepString(aN_PC);
		public static readonly StepString siaDATEBEG	= new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND	= new StepString(aDATEEND);

		#endregion
	}
}
