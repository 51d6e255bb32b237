/*
 * Typed view of the entity "ISZL.V021_SPECIALITY", holding an integer Id, a string Name and two
 * dates. The static GetInstance overloads create or fetch an instance, either from the active
 * apartment when the apartment argument is null or from the one given. They cast the result to
 * this class. The date keys here are "DateBegin" and "DateEnd" rather than the "DATEBEG" and
 * "DATEEND" used by the sibling classes in this folder, so generic code must take the names from
 * this class's constants.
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
	/// Объект класса V021_SPECIALITY.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V021_SPECIALITY : ISZLDataObject
	{
		/// <summary>
		/// Binds to _Entity; the protected constructors pass their arguments to the base unchanged.
		/// </summary>
		public V021_SPECIALITY() : base(_Entity) { }
		protected V021_SPECIALITY(string DataName) : base(DataName) { }
		protected V021_SPECIALITY(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// This is the deserialization constructor the runtime looks for on ISerializable types.
		/// </summary>
		protected V021_SPECIALITY(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// Returns this subclass, so the object the base produces can be cast to V021_SPECIALITY in
		/// GetInstance.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V021_SPECIALITY(od, apartment, pkValue); }
		/// <summary>
		/// The copy keeps this object's DataName.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V021_SPECIALITY(DataName); }

		#region Поля и константы

		/// <summary>
		/// These keys are mixed case, e.g. "Id" rather than an upper-case code. A lookup with a
		/// differently spelled name is a different key.
		/// </summary>
		public const string aId			= "Id";
		public const string aName		= "Name";
		public const string aDateBegin	= "DateBegin";
		public const string aDateEnd	= "DateEnd";
		
		/// <summary>
		/// Each accessor re-reads Fields by its constant and casts. A stored field of another type
		/// makes the cast throw InvalidCastException.
		/// </summary>
		public IntField Id			{ get { return (IntField)Fields[aId]; } }
		public StringField Name		{ get { return (StringField)Fields[aName]; } }
		public DateTimeField DateBegin	{ get { return (DateTimeField)Fields[aDateBegin]; } }
		public DateTimeField DateEnd	{ get { return (DateTimeField)Fields[aDateEnd]; } }

		#endregion
		#region Переопределение

		public const string ObjectDescription = "Классификатор медицинских специальностей";
		/// <summary>
		/// This folds to "ISZL.V021_SPECIALITY" at compile time. Callers compiled against the const
		/// keep its text until rebuilt.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V021_SPECIALITY";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V021_SPECIALITY по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V021_SPECIALITY GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V021_SPECIALITY)GetInstance(_Entity, isNew)
					:	(V021_SPECIALITY)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V021_SPECIALITY по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V021_SPECIALITY GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V021_SPECIALITY)GetInstance(_Entity, primaryKey)
					:	(V021_SPECIALITY)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// Shared static instances built once, each from the same constant as the matching
		/// accessor.
		/// </summary>
		public static readonly StepString siaId			= new StepString(aId);
		public static readonly StepString siaName		= new StepString(aName);
		public static readonly StepString siaDateBegin	= new StepString(aDateBegin);
		public static readonly StepString siaDateEnd	= new StepString(aDateEnd);

		#endregion
	}
}
