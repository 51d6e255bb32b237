/*
 * Defines a PriteTra data object for the entity named "ISZL.V017_DISP_RESULT", with typed access
 * to four named fields: one integer, one string and two dates. Callers get instances through the
 * static GetInstance overloads. When no apartment is passed, these call the inherited GetInstance;
 * otherwise they ask the given apartment. Either way the result is cast to this class. Each name
 * constant serves both as the key into Fields and as the text of the matching StepString, so one
 * edit changes both. Overload choice follows the argument type: GetInstance() or
 * GetInstance(false) takes the bool overload, while GetInstance(7) boxes 7 as a key.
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
	/// Объект класса V017_DISP_RESULT.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V017_DISP_RESULT : ISZLDataObject
	{
		/// <summary>
		/// The public constructor binds the object to _Entity, so its field set is whatever that
		/// entity name resolves to in the base.
		/// </summary>
		public V017_DISP_RESULT() : base(_Entity) { }
		/// <summary>
		/// The remaining constructors only forward their arguments to the base.
		/// </summary>
		protected V017_DISP_RESULT(string DataName) : base(DataName) { }
		protected V017_DISP_RESULT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// This signature is the one the .NET runtime calls when it deserializes an ISerializable
		/// type, which lets a [Serializable] subclass be restored through the base.
		/// </summary>
		protected V017_DISP_RESULT(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// Overrides return a new V017_DISP_RESULT rather than a plain BaseObject, passing od,
		/// apartment and pkValue straight through.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V017_DISP_RESULT(od, apartment, pkValue); }
		/// <summary>
		/// Reuses this object's DataName, so the copy is bound to the same entity name.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V017_DISP_RESULT(DataName); }

		#region Поля и константы

		/// <summary>
		/// Field keys; each must match a field name in the entity's description, or the accessor
		/// below finds nothing under it.
		/// </summary>
		public const string aIDDR		= "IDDR";
		public const string aDRNAME		= "DRNAME";
		public const string aDATEBEG	= "DATEBEG";
		public const string aDATEEND	= "DATEEND";
		
		/// <summary>
		/// Each call looks the field up again and casts it. If the stored field has another type,
		/// the cast throws InvalidCastException.
		/// </summary>
		public IntField IDDR		{ get { return (IntField)Fields[aIDDR]; } }
		public StringField DRNAME	{ get { return (StringField)Fields[aDRNAME]; } }
		public DateTimeField DATEBEG	{ get { return (DateTimeField)Fields[aDATEBEG]; } }
		public DateTimeField DATEEND	{ get { return (DateTimeField)Fields[aDATEEND]; } }

		#endregion
		#region Переопределение

		public const string ObjectDescription = "Классификатор результатов диспансеризации";
		/// <summary>
		/// The concatenation is folded at compile time into "ISZL.V017_DISP_RESULT". Because it is
		/// a const, callers in other assemblies keep the old text until rebuilt.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V017_DISP_RESULT";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V017_DISP_RESULT по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V017_DISP_RESULT GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V017_DISP_RESULT)GetInstance(_Entity, isNew)
					:	(V017_DISP_RESULT)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V017_DISP_RESULT по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V017_DISP_RESULT GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V017_DISP_RESULT)GetInstance(_Entity, primaryKey)
					:	(V017_DISP_RESULT)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// Created once during type initialization and shared by all users, each wrapping the same
		/// constant as its accessor.
		/// </summary>
		public static readonly StepString siaIDDR		= new StepString(aIDDR);
		public static readonly StepString siaDRNAME		= new StepString(aDRNAME);
		public static readonly StepString siaDATEBEG	= new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND	= new StepString(aDATEEND);

		#endregion
	}
}
