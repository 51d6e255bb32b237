using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Lib;
using PriteTra.Description;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// Классификатор типов лучевой терапии
	/// </summary>
	[Serializable]
	public class N017_OnkLuch : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_TLuch
		/// </summary>
		public const string aID_TLuch = "ID_TLuch";
		/// <summary>
		/// TLuch_NAME
		/// </summary>
		public const string aTLuch_NAME = "TLuch_NAME";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N017ID
		/// </summary>
		public const string aN017ID = "N017ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор типов лучевой терапии";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N017_OnkLuch";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N017_OnkLuch() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N017_OnkLuch(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N017_OnkLuch(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N017_OnkLuch(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion


		#region Методы

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		/// <returns></returns>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// Overrides the base factory so objects built for a description, apartment and key
			// come out as N017_OnkLuch. The static GetInstance casts depend on this concrete type.
			return new N017_OnkLuch(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so an object made through the
			// protected name constructor keeps that name.
			return new N017_OnkLuch(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_TLuch
		/// </summary>
		public IntField ID_TLuch { get { return ((IntField)Fields[aID_TLuch]); } }
		/// <summary>
		/// TLuch_NAME
		/// </summary>
		public StringField TLuch_NAME { get { return ((StringField)Fields[aTLuch_NAME]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N017ID
		/// </summary>
		public GuidField N017ID { get { return ((GuidField)Fields[aN017ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N017_OnkLuch GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Lookup goes by _Entity, and a mismatched registration makes the
			// cast throw InvalidCastException.
			if (apartment is null) { return (N017_OnkLuch)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N017_OnkLuch)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N017_OnkLuch
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N017_OnkLuch GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the isNew overload, not this one. The key lookup goes by
			// _Entity, and a result of another type fails the cast to N017_OnkLuch.
			if (apartment is null) { return (N017_OnkLuch)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N017_OnkLuch)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_TLuch
		/// </summary>
		public static readonly StepString siaID_TLuch = new StepString(aID_TLuch);
		/// <summary>
		/// TLuch_NAME
		/// </summary>
		public static readonly StepString siaTLuch_NAME = new StepString(aTLuch_NAME);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N017ID
		/// </summary>
		public static readonly StepString siaN017ID = new StepString(aN017ID);
		#endregion
	}
}
