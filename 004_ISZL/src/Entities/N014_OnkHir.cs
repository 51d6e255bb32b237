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
	/// Классификатор типов хирургического лечения
	/// </summary>
	[Serializable]
	public class N014_OnkHir : ISZLDataObject
	{

		#region Атрибуты класса

		/// <summary>
		/// ID_THir
		/// </summary>
		public const string aID_THir = "ID_THir";
		/// <summary>
		/// THir_NAME
		/// </summary>
		public const string aTHir_NAME = "THir_NAME";
		/// <summary>
		/// DATEBEG
		/// </summary>
		public const string aDATEBEG = "DATEBEG";
		/// <summary>
		/// DATEEND
		/// </summary>
		public const string aDATEEND = "DATEEND";
		/// <summary>
		/// N014ID
		/// </summary>
		public const string aN014ID = "N014ID";

		/// <summary>
		/// ObjectDescription
		/// </summary>
		public const string ObjectDescription = "Классификатор типов хирургического лечения";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL.N014_OnkHir";

		#endregion


		#region Конструкторы

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public N014_OnkHir() : base(_Entity) { }

		/// <summary>
		/// Конструктор с параметрами
		/// </summary>
		/// <param name="DataName"></param>
		protected N014_OnkHir(string DataName) : base(DataName) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		protected N014_OnkHir(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected N014_OnkHir(SerializationInfo info, StreamingContext context) : base(info, context) { }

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
			// come out as N014_OnkHir. The static GetInstance casts depend on this concrete type.
			return new N014_OnkHir(od, apartment, pkValue);
		}

		/// <summary>
		/// Получение экземпляра объекта
		/// </summary>
		/// <returns></returns>
		protected override BaseObject KernelGetObject()
		{
			// Passes the current DataName rather than _Entity, so an object made through the
			// protected name constructor keeps that name.
			return new N014_OnkHir(DataName);
		}

		#endregion


		#region Доступ к полям

		/// <summary>
		/// ID_THir
		/// </summary>
		public IntField ID_THir { get { return ((IntField)Fields[aID_THir]); } }
		/// <summary>
		/// THir_NAME
		/// </summary>
		public StringField THir_NAME { get { return ((StringField)Fields[aTHir_NAME]); } }
		/// <summary>
		/// DATEBEG
		/// </summary>
		public DateTimeField DATEBEG { get { return ((DateTimeField)Fields[aDATEBEG]); } }
		/// <summary>
		/// DATEEND
		/// </summary>
		public DateTimeField DATEEND { get { return ((DateTimeField)Fields[aDATEEND]); } }
		/// <summary>
		/// N014ID
		/// </summary>
		public GuidField N014ID { get { return ((GuidField)Fields[aN014ID]); } }

		#endregion


		#region Статические методы

		/// <summary>
		/// Статический метод создания нового экземпляра класса
		/// </summary>
		/// <param name="isNew"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N014_OnkHir GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject.GetInstance; otherwise the apartment
			// supplies the object. Lookup goes by _Entity, and a mismatched registration makes the
			// cast throw InvalidCastException.
			if (apartment is null) { return (N014_OnkHir)BaseObject.GetInstance(_Entity, isNew); }
			else { return (N014_OnkHir)apartment.GetInstance(_Entity, isNew); }
		}

		/// <summary>
		/// Статический метод получения экземпляра. Если такого нет в Apartment, то если primaryKey!=null, то создаётся экземпляр класса с этим ключом, иначе new N014_OnkHir
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="apartment"></param>
		/// <returns></returns>
		public static N014_OnkHir GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the isNew overload, not this one. The key lookup goes by
			// _Entity, and a result of another type fails the cast to N014_OnkHir.
			if (apartment is null) { return (N014_OnkHir)BaseObject.GetInstance(_Entity, primaryKey); }
			else { return (N014_OnkHir)apartment.GetInstance(_Entity, primaryKey); }
		}

		#endregion


		#region Static FiledExpression

		/// <summary>
		/// ID_THir
		/// </summary>
		public static readonly StepString siaID_THir = new StepString(aID_THir);
		/// <summary>
		/// THir_NAME
		/// </summary>
		public static readonly StepString siaTHir_NAME = new StepString(aTHir_NAME);
		/// <summary>
		/// DATEBEG
		/// </summary>
		public static readonly StepString siaDATEBEG = new StepString(aDATEBEG);
		/// <summary>
		/// DATEEND
		/// </summary>
		public static readonly StepString siaDATEEND = new StepString(aDATEEND);
		/// <summary>
		/// N014ID
		/// </summary>
		public static readonly StepString siaN014ID = new StepString(aN014ID);
		#endregion
	}
}
