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
	/// Классификатор поводов обращения
	/// </summary>
	[Serializable]
	public class N018_OnkReas : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_REAS
		/// </summary>
		public const string aID_REAS = "ID_REAS";
		/// <summary>
		/// REAS_NAME
		/// </summary>
		public const string aREAS_NAME = "REAS_NAME";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N018ID
		/// </summary>
		public const string aN018ID = "N018ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор поводов обращения";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N018_OnkReas";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N018_OnkReas() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N018_OnkReas(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N018_OnkReas(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N018_OnkReas(SerializationInfo info, StreamingContext context) : base(info, context) { }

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
			// come out as N018_OnkReas. The static GetInstance casts depend on this concrete type.
			return new N018_OnkReas(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so an object made through the
			// protected name constructor keeps that name.
			return new N018_OnkReas(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_REAS
		/// </summary>
		public IntField ID_REAS { get { return ((IntField)Fields[aID_REAS]); } }
		/// <summary>
		/// REAS_NAME
		/// </summary>
		public StringField REAS_NAME { get { return ((StringField)Fields[aREAS_NAME]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N018ID
		/// </summary>
		public GuidField N018ID { get { return ((GuidField)Fields[aN018ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N018_OnkReas GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Lookup goes by _Entity, and a mismatched registration makes the
			// cast throw InvalidCastException.
			if (apartment is null) { return (N018_OnkReas)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N018_OnkReas)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N018_OnkReas
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N018_OnkReas GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the isNew overload, not this one. The key lookup goes by
			// _Entity, and a result of another type fails the cast to N018_OnkReas.
			if (apartment is null) { return (N018_OnkReas)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N018_OnkReas)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_REAS
		/// </summary>
		public static readonly StepString siaID_REAS = new StepString(aID_REAS);
		/// <summary>
		/// REAS_NAME
		/// </summary>
		public static readonly StepString siaREAS_NAME = new StepString(aREAS_NAME);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N018ID
		/// </summary>
		public static readonly StepString siaN018ID = new StepString(aN018ID);
		#endregion
	}
}
