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
	/// Классификатор циклов лекарственной терапии
	/// </summary>
	[Serializable]
	public class N016_OnkLek_V : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_TLek_V
		/// </summary>
		public const string aID_TLek_V = "ID_TLek_V";
		/// <summary>
		/// TLek_NAME_V
		/// </summary>
		public const string aTLek_NAME_V = "TLek_NAME_V";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N016ID
		/// </summary>
		public const string aN016ID = "N016ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор циклов лекарственной терапии";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N016_OnkLek_V";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N016_OnkLek_V() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N016_OnkLek_V(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N016_OnkLek_V(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N016_OnkLek_V(SerializationInfo info, StreamingContext context) : base(info, context) { }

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
			// come out as N016_OnkLek_V. The static GetInstance casts depend on this concrete
			// type.
			return new N016_OnkLek_V(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so an object made through the
			// protected name constructor keeps that name.
			return new N016_OnkLek_V(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_TLek_V
		/// </summary>
		public IntField ID_TLek_V { get { return ((IntField)Fields[aID_TLek_V]); } }
		/// <summary>
		/// TLek_NAME_V
		/// </summary>
		public StringField TLek_NAME_V { get { return ((StringField)Fields[aTLek_NAME_V]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N016ID
		/// </summary>
		public GuidField N016ID { get { return ((GuidField)Fields[aN016ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N016_OnkLek_V GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Lookup goes by _Entity, and a mismatched registration makes the
			// cast throw InvalidCastException.
			if (apartment is null) { return (N016_OnkLek_V)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N016_OnkLek_V)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N016_OnkLek_V
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N016_OnkLek_V GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the isNew overload, not this one. The key lookup goes by
			// _Entity, and a result of another type fails the cast to N016_OnkLek_V.
			if (apartment is null) { return (N016_OnkLek_V)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N016_OnkLek_V)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_TLek_V
		/// </summary>
		public static readonly StepString siaID_TLek_V = new StepString(aID_TLek_V);
		/// <summary>
		/// TLek_NAME_V
		/// </summary>
		public static readonly StepString siaTLek_NAME_V = new StepString(aTLek_NAME_V);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N016ID
		/// </summary>
		public static readonly StepString siaN016ID = new StepString(aN016ID);
		#endregion
	}
}
