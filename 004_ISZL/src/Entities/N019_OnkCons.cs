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
	/// Классификатор целей консилиума
	/// </summary>
	[Serializable]
	public class N019_OnkCons : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_CONS
		/// </summary>
		public const string aID_CONS = "ID_CONS";
		/// <summary>
		/// CONS_NAME
		/// </summary>
		public const string aCONS_NAME = "CONS_NAME";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N019ID
		/// </summary>
		public const string aN019ID = "N019ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор целей консилиума";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N019_OnkCons";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N019_OnkCons() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N019_OnkCons(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N019_OnkCons(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N019_OnkCons(SerializationInfo info, StreamingContext context) : base(info, context) { }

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
			// come out as N019_OnkCons. The static GetInstance casts depend on this concrete type.
			return new N019_OnkCons(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so an object made through the
			// protected name constructor keeps that name.
			return new N019_OnkCons(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_CONS
		/// </summary>
		public IntField ID_CONS { get { return ((IntField)Fields[aID_CONS]); } }
		/// <summary>
		/// CONS_NAME
		/// </summary>
		public StringField CONS_NAME { get { return ((StringField)Fields[aCONS_NAME]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N019ID
		/// </summary>
		public GuidField N019ID { get { return ((GuidField)Fields[aN019ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N019_OnkCons GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Lookup goes by _Entity, and a mismatched registration makes the
			// cast throw InvalidCastException.
			if (apartment is null) { return (N019_OnkCons)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N019_OnkCons)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N019_OnkCons
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N019_OnkCons GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the isNew overload, not this one. The key lookup goes by
			// _Entity, and a result of another type fails the cast to N019_OnkCons.
			if (apartment is null) { return (N019_OnkCons)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N019_OnkCons)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_CONS
		/// </summary>
		public static readonly StepString siaID_CONS = new StepString(aID_CONS);
		/// <summary>
		/// CONS_NAME
		/// </summary>
		public static readonly StepString siaCONS_NAME = new StepString(aCONS_NAME);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N019ID
		/// </summary>
		public static readonly StepString siaN019ID = new StepString(aN019ID);
		#endregion
	}
}
