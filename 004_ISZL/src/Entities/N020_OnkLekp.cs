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
	/// Классификатор лекарственных препаратов, применяемых при проведении лекарственной терапии (OnkLekp)
	/// </summary>
	[Serializable]
	public class N020_OnkLekp : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_LEKP
		/// </summary>
		public const string aID_LEKP = "ID_LEKP";
		/// <summary>
		/// MNN
		/// </summary>
		public const string aMNN = "MNN";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N020ID
		/// </summary>
		public const string aN020ID = "N020ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор лекарственных препаратов, применяемых при проведении лекарственной терапии (OnkLekp)";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N020_OnkLekp";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N020_OnkLekp() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N020_OnkLekp(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N020_OnkLekp(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N020_OnkLekp(SerializationInfo info, StreamingContext context) : base(info, context) { }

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
			// come out as N020_OnkLekp. The static GetInstance casts depend on this concrete type.
			return new N020_OnkLekp(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so an object made through the
			// protected name constructor keeps that name.
			return new N020_OnkLekp(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_LEKP
		/// </summary>
		public StringField ID_LEKP { get { return ((StringField)Fields[aID_LEKP]); } }
		/// <summary>
		/// MNN
		/// </summary>
		public StringField MNN { get { return ((StringField)Fields[aMNN]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N020ID
		/// </summary>
		public GuidField N020ID { get { return ((GuidField)Fields[aN020ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N020_OnkLekp GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Lookup goes by _Entity, and a mismatched registration makes the
			// cast throw InvalidCastException.
			if (apartment is null) { return (N020_OnkLekp)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N020_OnkLekp)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N020_OnkLekp
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N020_OnkLekp GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the isNew overload, not this one. Here ID_LEKP is a
			// StringField where the other lists use an IntField. A result of another type fails
			// the cast to N020_OnkLekp.
			if (apartment is null) { return (N020_OnkLekp)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N020_OnkLekp)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_LEKP
		/// </summary>
		public static readonly StepString siaID_LEKP = new StepString(aID_LEKP);
		/// <summary>
		/// MNN
		/// </summary>
		public static readonly StepString siaMNN = new StepString(aMNN);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N020ID
		/// </summary>
		public static readonly StepString siaN020ID = new StepString(aN020ID);
		#endregion
	}
}
