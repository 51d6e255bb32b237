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
	/// Классификатор линий лекарственной терапии
	/// </summary>
	[Serializable]
	public class N015_OnkLek_L : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_TLek_L
		/// </summary>
		public const string aID_TLek_L = "ID_TLek_L";
		/// <summary>
		/// TLek_NAME_L
		/// </summary>
		public const string aTLek_NAME_L = "TLek_NAME_L";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N015ID
		/// </summary>
		public const string aN015ID = "N015ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор линий лекарственной терапии";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N015_OnkLek_L";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N015_OnkLek_L() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N015_OnkLek_L(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N015_OnkLek_L(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N015_OnkLek_L(SerializationInfo info, StreamingContext context) : base(info, context) { }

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
			// come out as N015_OnkLek_L. The static GetInstance casts depend on this concrete
			// type.
			return new N015_OnkLek_L(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so an object made through the
			// protected name constructor keeps that name.
			return new N015_OnkLek_L(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_TLek_L
		/// </summary>
		public IntField ID_TLek_L { get { return ((IntField)Fields[aID_TLek_L]); } }
		/// <summary>
		/// TLek_NAME_L
		/// </summary>
		public StringField TLek_NAME_L { get { return ((StringField)Fields[aTLek_NAME_L]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N015ID
		/// </summary>
		public GuidField N015ID { get { return ((GuidField)Fields[aN015ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N015_OnkLek_L GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Lookup goes by _Entity, and a mismatched registration makes the
			// cast throw InvalidCastException.
			if (apartment is null) { return (N015_OnkLek_L)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N015_OnkLek_L)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N015_OnkLek_L
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N015_OnkLek_L GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the isNew overload, not this one. The key lookup goes by
			// _Entity, and a result of another type fails the cast to N015_OnkLek_L.
			if (apartment is null) { return (N015_OnkLek_L)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N015_OnkLek_L)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_TLek_L
		/// </summary>
		public static readonly StepString siaID_TLek_L = new StepString(aID_TLek_L);
		/// <summary>
		/// TLek_NAME_L
		/// </summary>
		public static readonly StepString siaTLek_NAME_L = new StepString(aTLek_NAME_L);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N015ID
		/// </summary>
		public static readonly StepString siaN015ID = new StepString(aN015ID);
		#endregion
	}
}
