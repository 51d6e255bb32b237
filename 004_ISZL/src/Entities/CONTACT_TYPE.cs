using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Тип контакта</summary>
	[Serializable]
	public class CONTACT_TYPE : ISZLDataObject
	{
		/// <summary>Аттрибут ContactTypeID объекта Тип контакта</summary>
		public const string aContactTypeID = "ContactTypeID";
		/// <summary>Аттрибут Name объекта Тип контакта</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут FullName объекта Тип контакта</summary>
		public const string aFullName = "FullName";
		/// <summary>
		/// Display name only.
		/// </summary>
		public const string ObjectDescription = "Тип контакта";
		/// <summary>
		/// Model key for this entity. It is used by the constructor and both factories.
		/// </summary>
		public const string _Entity = "ISZL.CONTACT_TYPE";
		
		/// <summary>Конструктор по умолчанию</summary>
		public CONTACT_TYPE() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected CONTACT_TYPE(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected CONTACT_TYPE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected CONTACT_TYPE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
			// Copies stay CONTACT_TYPE.
			return new CONTACT_TYPE(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy keeps the same DataName.
			return new CONTACT_TYPE(DataName);
		}
		
		/// <summary>Атрибут ContactTypeID объекта "Тип контакта"</summary>
		public GuidField ContactTypeID
		{
			// Guid primary key.
			get {return (GuidField)Fields[aContactTypeID]; }
		}
		
		/// <summary>Атрибут Name объекта "Тип контакта"</summary>
		public StringField Name
		{
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут FullName объекта "Тип контакта"</summary>
		public StringField FullName
		{
			// FullName is a separate string from Name. Neither is derived from the other here.
			get {return (StringField)Fields[aFullName]; }
		}
		
		/// <summary>Получить экземпляр объекта типа CONTACT_TYPE</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static CONTACT_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment means the current context. isNew true adds the object there.
			if (apartment is null)
				return (CONTACT_TYPE)BaseObject.GetInstance(_Entity, isNew);
			return (CONTACT_TYPE)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа CONTACT_TYPE по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static CONTACT_TYPE GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Key lookup. A bool argument would select the creation overload.
			if (apartment is null)
				return (CONTACT_TYPE)BaseObject.GetInstance(_Entity, primaryKey);
			// The cast throws if the returned object is not a CONTACT_TYPE.
			return (CONTACT_TYPE)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Тип контакта", обозначающий Атрибут ContactTypeID объекта Тип контакта</summary>
		public static readonly StepString siaContactTypeID = new StepString(aContactTypeID);
		
		/// <summary>Шаг структуры доступа на объекте "Тип контакта", обозначающий Атрибут Name объекта Тип контакта</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Тип контакта", обозначающий Атрибут FullName объекта Тип контакта</summary>
		public static readonly StepString siaFullName = new StepString(aFullName);
	}
}
