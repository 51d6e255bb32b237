/*
 * Wraps the entity "ISZL.V019_METOD_VMP", which has the largest field set in this group: ten
 * fields. Of these, one is a Guid, three are integers, four are strings and two are dates. Objects
 * are obtained through the static GetInstance pair. The bool overload takes isNew, defaulting to
 * true, while the object overload takes a primary key. Both choose between the inherited static
 * lookup and the given apartment by testing apartment for null, and then cast the result.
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
	/// Объект класса V019_METOD_VMP.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V019_METOD_VMP : ISZLDataObject
	{
		/// <summary>
		/// The public constructor ties the object to _Entity. The protected ones serve the base and
		/// the KernelGetObject overrides.
		/// </summary>
		public V019_METOD_VMP() : base(_Entity) { }
		protected V019_METOD_VMP(string DataName) : base(DataName) { }
		protected V019_METOD_VMP(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// This constructor has the signature .NET deserialization uses for ISerializable types and
		/// only forwards to the base.
		/// </summary>
		protected V019_METOD_VMP(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// Passes od, apartment and pkValue through unchanged, so the object comes back as
		/// V019_METOD_VMP and the downcasts in GetInstance hold.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V019_METOD_VMP(od, apartment, pkValue); }
		/// <summary>
		/// The new object reuses this one's DataName rather than _Entity, so a subclass built under
		/// another name keeps that name.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V019_METOD_VMP(DataName); }

		#region Поля и константы

		/// <summary>
		/// Ten keys for Fields lookups. Each must match the stored field name exactly, since the
		/// accessors pass nothing else.
		/// </summary>
		public const string aV019MetodVmpID	= "V019MetodVmpID";
		public const string aIDHM			= "IDHM";
		public const string aHMNAME			= "HMNAME";
		public const string aDIAG			= "DIAG";
		public const string aHVID			= "HVID";
		public const string aHGR			= "HGR";
		public const string aHMODP			= "HMODP";
		public const string aIDMODP			= "IDMODP";
		public const string aDATEBEG		= "DATEBEG";
		public const string aDATEEND		= "DATEEND";
		
		/// <summary>
		/// Field types are fixed by the casts here: IDHM, HGR and IDMODP are IntField, while DIAG,
		/// HVID and HMODP are StringField. Reading one of them through the other field type throws
		/// InvalidCastException.
		/// </summary>
		public GuidField V019MetodVmpID	{ get { return (GuidField)Fields[aV019MetodVmpID]; } }
		/// <summary>
		/// Each accessor does a fresh Fields lookup on every read, so it always reflects the
		/// object's current field set.
		/// </summary>
		public IntField IDHM			{ get { return (IntField)Fields[aIDHM]; } }
		public StringField HMNAME		{ get { return (StringField)Fields[aHMNAME]; } }
		public StringField DIAG			{ get { return (StringField)Fields[aDIAG]; } }
		public StringField HVID			{ get { return (StringField)Fields[aHVID]; } }
		public IntField HGR				{ get { return (IntField)Fields[aHGR]; } }
		public StringField HMODP		{ get { return (StringField)Fields[aHMODP]; } }
		public IntField IDMODP			{ get { return (IntField)Fields[aIDMODP]; } }
		public DateTimeField DATEBEG	{ get { return (DateTimeField)Fields[aDATEBEG]; } }
		public DateTimeField DATEEND	{ get { return (DateTimeField)Fields[aDATEEND]; } }

		#endregion
		#region Переопределение

		/// <summary>
		/// This descriptive label is a const and is not read by any member shown in this class.
		/// </summary>
		public const string ObjectDescription = "Классификатор методов высокотехнологичной медицинской помощи";
		/// <summary>
		/// Composed at compile time as "ISZL.V019_METOD_VMP"; it is the only entity name the public
		/// constructor and GetInstance use.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V019_METOD_VMP";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V019_METOD_VMP по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V019_METOD_VMP GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V019_METOD_VMP)GetInstance(_Entity, isNew)
					:	(V019_METOD_VMP)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V019_METOD_VMP по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V019_METOD_VMP GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V019_METOD_VMP)GetInstance(_Entity, primaryKey)
					:	(V019_METOD_VMP)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// There is one StepString per field constant, built once at type initialization. This
		/// keeps the ten constants and ten StepStrings paired one to one.
		/// </summary>
		public static readonly StepString siaV019MetodVmpID	= new StepString(aV019MetodVmpID);
		public static readonly StepString siaIDHM			= new StepString(aIDHM);
		public static readonly StepString siaHMNAME			= new StepString(aHMNAME);
		public static readonly StepString siaDIAG			= new StepString(aDIAG);
		public static readonly StepString siaHVID			= new StepString(aHVID);
		public static readonly StepString siaHGR			= new StepString(aHGR);
		public static readonly StepString siaHMODP			= new StepString(aHMODP);
		public static readonly StepString siaIDMODP			= new StepString(aIDMODP);
		public static readonly StepString siaDATEBEG		= new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND		= new StepString(aDATEEND);

		#endregion
	}
}
