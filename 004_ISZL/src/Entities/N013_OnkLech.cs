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
	/// Классификатор типов лечения
	/// </summary>
	[Serializable]
	public class N013_OnkLech : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_TLech
		/// </summary>
		public const string aID_TLech = "ID_TLech";
		/// <summary>
		/// TLech_NAME
		/// </summary>
		public const string aTLech_NAME = "TLech_NAME";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N013ID
		/// </summary>
		public const string aN013ID = "N013ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор типов лечения";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N013_OnkLech";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N013_OnkLech() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N013_OnkLech(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N013_OnkLech(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N013_OnkLech(SerializationInfo info, StreamingContext context) : base(info, context) { }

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
			// come out as N013_OnkLech. The static GetInstance casts depend on this concrete type.
			return new N013_OnkLech(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so an object made through the
			// protected name constructor keeps that name.
			return new N013_OnkLech(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_TLech
		/// </summary>
		public IntField ID_TLech { get { return ((IntField)Fields[aID_TLech]); } }
		/// <summary>
		/// TLech_NAME
		/// </summary>
		public StringField TLech_NAME { get { return ((StringField)Fields[aTLech_NAME]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N013ID
		/// </summary>
		public GuidField N013ID { get { return ((GuidField)Fields[aN013ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N013_OnkLech GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Lookup goes by _Entity, and a mismatched registration makes the
			// cast throw InvalidCastException.
			if (apartment is null) { return (N013_OnkLech)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N013_OnkLech)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N013_OnkLech
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N013_OnkLech GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the isNew overload, not this one. The key lookup goes by
			// _Entity, and a result of another type fails the cast to N013_OnkLech.
			if (apartment is null) { return (N013_OnkLech)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N013_OnkLech)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_TLech
		/// </summary>
		public static readonly StepString siaID_TLech = new StepString(aID_TLech);
		/// <summary>
		/// TLech_NAME
		/// </summary>
		public static readonly StepString siaTLech_NAME = new StepString(aTLech_NAME);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N013ID
		/// </summary>
		public static readonly StepString siaN013ID = new StepString(aN013ID);
		#endregion
	}
}
