/*
 * Typed access to the entity "ISZL.V024_DoprKr", with two string fields and two date fields.
 * Unlike V017 or V027, its code field IDDKK is a string, not an integer. Instances come from the
 * static GetInstance overloads, which pick the inherited lookup or the given apartment by a null
 * test on apartment. A call such as GetInstance(true, ap) creates through ap, while
 * GetInstance("x", ap) looks up key "x" in ap.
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
	/// Объект класса V024_DoprKr.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V024_DoprKr : ISZLDataObject
	{
		/// <summary>
		/// The public constructor uses _Entity; the others forward to the base.
		/// </summary>
		public V024_DoprKr() : base(_Entity) { }
		protected V024_DoprKr(string DataName) : base(DataName) { }
		protected V024_DoprKr(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// .NET deserialization calls this constructor for ISerializable types, so it lets the
		/// [Serializable] attribute work for this subclass.
		/// </summary>
		protected V024_DoprKr(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// Builds a V024_DoprKr from the same arguments, so the downcasts in GetInstance succeed on
		/// objects produced through this hook.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V024_DoprKr(od, apartment, pkValue); }
		/// <summary>
		/// The copy is created under this object's DataName.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V024_DoprKr(DataName); }

		#region Поля и константы

		/// <summary>
		/// Keys into Fields, each reused by a StepString below. The text must equal the field name
		/// the entity defines.
		/// </summary>
		public const string aIDDKK		= "IDDKK";
		public const string aDKKNAME	= "DKKNAME";
		public const string aDATEBEG	= "DATEBEG";
		public const string aDATEEND	= "DATEEND";
		
		/// <summary>
		/// IDDKK is read as StringField. Treating it as IntField, as the code fields of some
		/// sibling classes are, would throw InvalidCastException.
		/// </summary>
		public StringField IDDKK		{ get { return (StringField)Fields[aIDDKK]; } }
		/// <summary>
		/// Each read performs a new lookup in Fields followed by a cast.
		/// </summary>
		public StringField DKKNAME	{ get { return (StringField)Fields[aDKKNAME]; } }
		public DateTimeField DATEBEG	{ get { return (DateTimeField)Fields[aDATEBEG]; } }
		public DateTimeField DATEEND	{ get { return (DateTimeField)Fields[aDATEEND]; } }

		#endregion
		#region Переопределение

		public const string ObjectDescription = "Классификатор дополнительных классификационных критериев";
		/// <summary>
		/// Evaluates to "ISZL.V024_DoprKr" at compile time; the mixed case is part of the entity
		/// name.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V024_DoprKr";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V024_DoprKr по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V024_DoprKr GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V024_DoprKr)GetInstance(_Entity, isNew)
					:	(V024_DoprKr)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V024_DoprKr по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V024_DoprKr GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V024_DoprKr)GetInstance(_Entity, primaryKey)
					:	(V024_DoprKr)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// Each StepString is built once at type initialization and holds one field constant.
		/// </summary>
		public static readonly StepString siaIDDKK		= new StepString(aIDDKK);
		public static readonly StepString siaDKKNAME	= new StepString(aDKKNAME);
		public static readonly StepString siaDATEBEG	= new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND	= new StepString(aDATEEND);

		#endregion
	}
}
