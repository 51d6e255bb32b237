using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Страна</summary>
	[Serializable]
	public class COUNTRY : ISZLDataObject
	{
		/// <summary>Аттрибут CountryID объекта Страна</summary>
		public const string aCountryID = "CountryID";
		/// <summary>Аттрибут Name объекта Страна</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут Code объекта Страна</summary>
		public const string aCode = "Code";
		/// <summary>Аттрибут Okato объекта Страна</summary>
		public const string aOkato = "Okato";
		/// <summary>Аттрибут FullName объекта Страна</summary>
		public const string aFullName = "FullName";
		/// <summary>Аттрибут Alpha2 объекта Страна</summary>
		public const string aAlpha2 = "Alpha2";
		/// <summary>Аттрибут Alpha3 объекта Страна</summary>
		public const string aAlpha3 = "Alpha3";
		/// <summary>
		/// Display name of the entity. It plays no part in lookup.
		/// </summary>
		public const string ObjectDescription = "Страна";
		/// <summary>
		/// Key used by the constructor and both GetInstance methods. It must match the model's
		/// entity name.
		/// </summary>
		public const string _Entity = "ISZL.COUNTRY";
		
		/// <summary>Конструктор по умолчанию</summary>
		public COUNTRY() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected COUNTRY(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected COUNTRY(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected COUNTRY(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего
		/// объекта извлеченного из БД, но находящийся в памяти приложения. Если параметры не указаны, то
		/// приватные свойства у нового объекта копируются у текущего объекта, иначе используются эти параметры.
		/// См. описание конструкторов объектов DataObject и DataListObject.</summary>
		/// <param name="od">Описание объекта, который следует использовать для копии</param>
		/// <param name="apartment">Идентификатор апартмента, в котором нужно инициализировать копию</param>
		/// <param name="pkValue">Значение первичного ключа копии</param>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// Keeps the subclass type on copies so that casts to COUNTRY elsewhere, such as in
			// CITY.Country, succeed.
			return new COUNTRY(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy shares this object's DataName, so it uses the same model description.
			return new COUNTRY(DataName);
		}
		
		/// <summary>Атрибут CountryID объекта "Страна"</summary>
		public GuidField CountryID
		{
			// Primary key attribute, typed as a Guid field. Lookups through GetInstance(object)
			// take this key.
			get {return (GuidField)Fields[aCountryID]; }
		}
		
		/// <summary>Атрибут Name объекта "Страна"</summary>
		public StringField Name
		{
			// All text attributes of this entity are StringField. A model type change makes the
			// matching cast throw.
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут Code объекта "Страна"</summary>
		public StringField Code
		{
			get {return (StringField)Fields[aCode]; }
		}
		
		/// <summary>Атрибут Okato объекта "Страна"</summary>
		public StringField Okato
		{
			get {return (StringField)Fields[aOkato]; }
		}
		
		/// <summary>Атрибут FullName объекта "Страна"</summary>
		public StringField FullName
		{
			get {return (StringField)Fields[aFullName]; }
		}
		
		/// <summary>Атрибут Alpha2 объекта "Страна"</summary>
		public StringField Alpha2
		{
			// Alpha2 and Alpha3 are plain strings here. Their length or format is not checked in
			// this class.
			get {return (StringField)Fields[aAlpha2]; }
		}
		
		/// <summary>Атрибут Alpha3 объекта "Страна"</summary>
		public StringField Alpha3
		{
			get {return (StringField)Fields[aAlpha3]; }
		}
		
		/// <summary>Получить экземпляр объекта типа COUNTRY</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static COUNTRY GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment means the current context. isNew defaults to true, so the object is
			// added to the context at once.
			if (apartment is null)
				return (COUNTRY)BaseObject.GetInstance(_Entity, isNew);
			return (COUNTRY)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа COUNTRY по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static COUNTRY GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Lookup by key. Passing a bool would pick the isNew overload instead.
			if (apartment is null)
				return (COUNTRY)BaseObject.GetInstance(_Entity, primaryKey);
			// The cast throws only if a non-COUNTRY object comes back; null passes through.
			return (COUNTRY)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Страна", обозначающий Атрибут CountryID объекта Страна</summary>
		public static readonly StepString siaCountryID = new StepString(aCountryID);
		
		/// <summary>Шаг структуры доступа на объекте "Страна", обозначающий Атрибут Name объекта Страна</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Страна", обозначающий Атрибут Code объекта Страна</summary>
		public static readonly StepString siaCode = new StepString(aCode);
		
		/// <summary>Шаг структуры доступа на объекте "Страна", обозначающий Атрибут Okato объекта Страна</summary>
		public static readonly StepString siaOkato = new StepString(aOkato);
		
		/// <summary>Шаг структуры доступа на объекте "Страна", обозначающий Атрибут FullName объекта Страна</summary>
		public static readonly StepString siaFullName = new StepString(aFullName);
		
		/// <summary>Шаг структуры доступа на объекте "Страна", обозначающий Атрибут Alpha2 объекта Страна</summary>
		public static readonly StepString siaAlpha2 = new StepString(aAlpha2);
		
		/// <summary>Шаг структуры доступа на объекте "Страна", обозначающий Атрибут Alpha3 объекта Страна</summary>
		public static readonly StepString siaAlpha3 = new StepString(aAlpha3);
	}
}
