/*
 * Wraps the entity "ISZL.V029_RESEARCH_METHOD" with typed access to an integer IDMET, a string
 * N_MET and two dates. Callers use the static GetInstance overloads, which delegate to the
 * inherited lookup when apartment is null or to the supplied apartment otherwise, then downcast
 * the result. For example, GetInstance(false, ap) asks ap for an existing object through the isNew
 * path, while GetInstance(12, ap) asks ap for the object with primary key 12.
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
	/// Объект класса V029_RESEARCH_METHOD.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V029_RESEARCH_METHOD : ISZLDataObject
	{
		/// <summary>
		/// The public constructor uses _Entity; the rest only forward to the base.
		/// </summary>
		public V029_RESEARCH_METHOD() : base(_Entity) { }
		protected V029_RESEARCH_METHOD(string DataName) : base(DataName) { }
		protected V029_RESEARCH_METHOD(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// Signature used by .NET deserialization for ISerializable types, letting the
		/// [Serializable] attribute apply to this subclass.
		/// </summary>
		protected V029_RESEARCH_METHOD(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// Both overrides produce V029_RESEARCH_METHOD, so the downcasts in GetInstance succeed on
		/// objects made this way.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V029_RESEARCH_METHOD(od, apartment, pkValue); }
		/// <summary>
		/// The new object shares this one's DataName.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V029_RESEARCH_METHOD(DataName); }

		#region Поля и константы

		/// <summary>
		/// Keys into Fields, each matching a field name in the entity's description and reused by a
		/// StepString below.
		/// </summary>
		public const string aIDMET		= "IDMET";
		public const string aN_MET		= "N_MET";
		public const string aDATEBEG	= "DATEBEG";
		public const string aDATEEND	= "DATEEND";
		
		/// <summary>
		/// IDMET is cast to IntField. A field of another type under "IDMET" makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public IntField IDMET		{ get { return (IntField)Fields[aIDMET]; } }
		/// <summary>
		/// Each accessor repeats the lookup and cast on every read.
		/// </summary>
		public StringField N_MET	{ get { return (StringField)Fields[aN_MET]; } }
		public DateTimeField DATEBEG	{ get { return (DateTimeField)Fields[aDATEBEG]; } }
		public DateTimeField DATEEND	{ get { return (DateTimeField)Fields[aDATEEND]; } }

		#endregion
		#region Переопределение

		/// <summary>
		/// A descriptive label. Because it is a const, callers embed its text at compile time.
		/// </summary>
		public const string ObjectDescription = "Метод диагностического исследования";
		/// <summary>
		/// Becomes "ISZL.V029_RESEARCH_METHOD" at compile time. The public constructor and both
		/// GetInstance overloads pass exactly this name.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V029_RESEARCH_METHOD";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V029_RESEARCH_METHOD по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V029_RESEARCH_METHOD GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V029_RESEARCH_METHOD)GetInstance(_Entity, isNew)
					:	(V029_RESEARCH_METHOD)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V029_RESEARCH_METHOD по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V029_RESEARCH_METHOD GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V029_RESEARCH_METHOD)GetInstance(_Entity, primaryKey)
					:	(V029_RESEARCH_METHOD)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// Static readonly instances built once, each wrapping the same constant as the matching
		/// accessor.
		/// </summary>
		public static readonly StepString siaIDMET		= new StepString(aIDMET);
		public static readonly StepString siaN_MET		= new StepString(aN_MET);
		public static readonly StepString siaDATEBEG	= new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND	= new StepString(aDATEEND);

		#endregion
	}
}
