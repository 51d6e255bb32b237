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
	/// Классификатор значений маркёров
	/// </summary>
	[Serializable]
	public class N011_OnkIghRt : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_R_I
		/// </summary>
		public const string aID_R_I = "ID_R_I";
		/// <summary>
		/// ID_Igh
		/// </summary>
		public const string aID_Igh = "ID_Igh";
		/// <summary>
		/// KOD_R_I
		/// </summary>
		public const string aKOD_R_I = "KOD_R_I";
		/// <summary>
		/// R_I_NAME
		/// </summary>
		public const string aR_I_NAME = "R_I_NAME";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N011ID
		/// </summary>
		public const string aN011ID = "N011ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор значений маркёров";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N011_OnkIghRt";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N011_OnkIghRt() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N011_OnkIghRt(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N011_OnkIghRt(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N011_OnkIghRt(SerializationInfo info, StreamingContext context) : base(info, context) { }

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
			// come out as N011_OnkIghRt. The static GetInstance casts rely on this, since a
			// base-typed object would fail the cast.
			return new N011_OnkIghRt(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so a copy made through this path
			// keeps whatever name this object was built with, including one given to the protected
			// constructor.
			return new N011_OnkIghRt(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_R_I
		/// </summary>
		public IntField ID_R_I { get { return ((IntField)Fields[aID_R_I]); } }
		/// <summary>
		/// ID_Igh
		/// </summary>
		public IntField ID_Igh { get { return ((IntField)Fields[aID_Igh]); } }
		/// <summary>
		/// KOD_R_I
		/// </summary>
		public StringField KOD_R_I { get { return ((StringField)Fields[aKOD_R_I]); } }
		/// <summary>
		/// R_I_NAME
		/// </summary>
		public StringField R_I_NAME { get { return ((StringField)Fields[aR_I_NAME]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N011ID
		/// </summary>
		public GuidField N011ID { get { return ((GuidField)Fields[aN011ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N011_OnkIghRt GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Both are looked up by _Entity, so that string must match the
			// registered entity name or the cast throws InvalidCastException.
			if (apartment is null) { return (N011_OnkIghRt)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N011_OnkIghRt)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N011_OnkIghRt
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N011_OnkIghRt GetInstance(object primaryKey, Apartment apartment = null)
		{
			// The primaryKey overload is chosen only when the argument is not a bool, because a
			// bool binds to the isNew overload. Lookup goes by _Entity, and the result is cast to
			// N011_OnkIghRt, which throws if another type comes back.
			if (apartment is null) { return (N011_OnkIghRt)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N011_OnkIghRt)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_R_I
		/// </summary>
		public static readonly StepString siaID_R_I = new StepString(aID_R_I);
		/// <summary>
		/// ID_Igh
		/// </summary>
		public static readonly StepString siaID_Igh = new StepString(aID_Igh);
		/// <summary>
		/// KOD_R_I
		/// </summary>
		public static readonly StepString siaKOD_R_I = new StepString(aKOD_R_I);
		/// <summary>
		/// R_I_NAME
		/// </summary>
		public static readonly StepString siaR_I_NAME = new StepString(aR_I_NAME);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N011ID
		/// </summary>
		public static readonly StepString siaN011ID = new StepString(aN011ID);
		#endregion
	}
}
