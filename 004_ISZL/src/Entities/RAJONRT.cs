using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Район РТ</summary>
	[Serializable]
	public partial class RAJONRT : ISZLDataObject
	{
		/// <summary>Аттрибут RajonrtID объекта Район РТ</summary>
		public const string aRajonrtID = "RajonrtID";
		/// <summary>Аттрибут Name объекта Район РТ</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут Code объекта Район РТ</summary>
		public const string aCode = "Code";
		/// <summary>
		/// Display name of the entity.
		/// </summary>
		public const string ObjectDescription = "Район РТ";
		/// <summary>
		/// A separate entity from RAJON, with its own key and no parent link.
		/// </summary>
		public const string _Entity = "ISZL.RAJONRT";
		
		/// <summary>Конструктор по умолчанию</summary>
		public RAJONRT() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected RAJONRT(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected RAJONRT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected RAJONRT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
			// Copies stay typed as RAJONRT.
			return new RAJONRT(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy keeps the same DataName.
			return new RAJONRT(DataName);
		}
		
		/// <summary>Атрибут RajonrtID объекта "Район РТ"</summary>
		public GuidField RajonrtID
		{
			// Guid primary key. The constant is spelled RajonrtID and must match the model as
			// written.
			get {return (GuidField)Fields[aRajonrtID]; }
		}
		
		/// <summary>Атрибут Name объекта "Район РТ"</summary>
		public StringField Name
		{
			// Name as a string field.
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут Code объекта "Район РТ"</summary>
		public StringField Code
		{
			// Code is a string. This entity has no Okato or parent attributes.
			get {return (StringField)Fields[aCode]; }
		}
		
		/// <summary>Получить экземпляр объекта типа RAJONRT</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static RAJONRT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment means the current context. The object is added there unless isNew
			// is false.
			if (apartment is null)
				return (RAJONRT)BaseObject.GetInstance(_Entity, isNew);
			return (RAJONRT)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа RAJONRT по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static RAJONRT GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Key lookup. A bool argument binds to the creation overload instead.
			if (apartment is null)
				return (RAJONRT)BaseObject.GetInstance(_Entity, primaryKey);
			// The cast throws if another entity type is returned.
			return (RAJONRT)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Район РТ", обозначающий Атрибут RajonrtID объекта Район РТ</summary>
		public static readonly StepString siaRajonrtID = new StepString(aRajonrtID);
		
		/// <summary>Шаг структуры доступа на объекте "Район РТ", обозначающий Атрибут Name объекта Район РТ</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Район РТ", обозначающий Атрибут Code объекта Район РТ</summary>
		public static readonly StepString siaCode = new StepString(aCode);
	}
}
