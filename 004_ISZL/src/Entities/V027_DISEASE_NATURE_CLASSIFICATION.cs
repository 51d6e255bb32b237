/*
 * Provides a typed wrapper for the entity "ISZL.V027_DISEASE_NATURE_CLASSIFICATION", which has an
 * integer code, a string and two dates. The static GetInstance overloads obtain instances, using
 * the active apartment when apartment is null and the given apartment otherwise, and cast the
 * result to this class. Because bool and object parameters are distinguished by type,
 * GetInstance(0) passes 0 as a primary key rather than as isNew. Only a bool literal or variable
 * reaches the create overload.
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
	/// Объект класса V027_DISEASE_NATURE_CLASSIFICATION.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V027_DISEASE_NATURE_CLASSIFICATION : ISZLDataObject
	{
		/// <summary>
		/// The public constructor uses _Entity. The protected ones serve the base's own creation
		/// paths and the overrides below.
		/// </summary>
		public V027_DISEASE_NATURE_CLASSIFICATION() : base(_Entity) { }
		protected V027_DISEASE_NATURE_CLASSIFICATION(string DataName) : base(DataName) { }
		protected V027_DISEASE_NATURE_CLASSIFICATION(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// This is the runtime's deserialization constructor signature for ISerializable types, and
		/// it only forwards to the base.
		/// </summary>
		protected V027_DISEASE_NATURE_CLASSIFICATION(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// The override returns this subclass from the same od, apartment and pkValue, so
		/// GetInstance can downcast the result.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V027_DISEASE_NATURE_CLASSIFICATION(od, apartment, pkValue); }
		/// <summary>
		/// The copy is created under this object's DataName.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V027_DISEASE_NATURE_CLASSIFICATION(DataName); }

		#region Поля и константы

		/// <summary>
		/// Keys into Fields; each must equal a field name in the entity's description.
		/// </summary>
		public const string aIDCZ		= "IDCZ";
		public const string aN_CZ		= "N_CZ";
		public const string aDATEBEG	= "DATEBEG";
		public const string aDATEEND	= "DATEEND";
		
		/// <summary>
		/// IDCZ is an IntField, so a non-integer field stored under "IDCZ" makes this cast throw
		/// InvalidCastException.
		/// </summary>
		public IntField IDCZ		{ get { return (IntField)Fields[aIDCZ]; } }
		/// <summary>
		/// Each accessor repeats the lookup on every call.
		/// </summary>
		public StringField N_CZ		{ get { return (StringField)Fields[aN_CZ]; } }
		public DateTimeField DATEBEG	{ get { return (DateTimeField)Fields[aDATEBEG]; } }
		public DateTimeField DATEEND	{ get { return (DateTimeField)Fields[aDATEEND]; } }

		#endregion
		#region Переопределение

		/// <summary>
		/// A descriptive label. As a const, it is embedded in callers at compile time.
		/// </summary>
		public const string ObjectDescription = "Классификатор характера заболевания";
		/// <summary>
		/// Compile-time concatenation gives "ISZL.V027_DISEASE_NATURE_CLASSIFICATION". This exact
		/// text is the entity name passed to the base and to apartments.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V027_DISEASE_NATURE_CLASSIFICATION";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V027_DISEASE_NATURE_CLASSIFICATION по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V027_DISEASE_NATURE_CLASSIFICATION GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V027_DISEASE_NATURE_CLASSIFICATION)GetInstance(_Entity, isNew)
					:	(V027_DISEASE_NATURE_CLASSIFICATION)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V027_DISEASE_NATURE_CLASSIFICATION по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V027_DISEASE_NATURE_CLASSIFICATION GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V027_DISEASE_NATURE_CLASSIFICATION)GetInstance(_Entity, primaryKey)
					:	(V027_DISEASE_NATURE_CLASSIFICATION)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// Each instance is static readonly and built once at type initialization from its field
		/// constant.
		/// </summary>
		public static readonly StepString siaIDCZ		= new StepString(aIDCZ);
		public static readonly StepString siaN_CZ		= new StepString(aN_CZ);
		public static readonly StepString siaDATEBEG	= new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND	= new StepString(aDATEEND);

		#endregion
	}
}
