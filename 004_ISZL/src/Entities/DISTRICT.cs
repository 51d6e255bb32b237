using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Район города</summary>
	[Serializable]
	public class DISTRICT : ISZLDataObject
	{
		/// <summary>Аттрибут DistrictID объекта Район города</summary>
		public const string aDistrictID = "DistrictID";
		/// <summary>Аттрибут Name объекта Район города</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут Code объекта Район города</summary>
		public const string aCode = "Code";
		/// <summary>Аттрибут Okato объекта Район города</summary>
		public const string aOkato = "Okato";
		/// <summary>Ролевое свойство "City" объекта "Район города"</summary>
		public const string pCity = "City";
		/// <summary>
		/// Display name only. _Entity is what the data layer keys on.
		/// </summary>
		public const string ObjectDescription = "Район города";
		/// <summary>
		/// Must match the model entry. It is used by the constructor and both factory methods.
		/// </summary>
		public const string _Entity = "ISZL.DISTRICT";
		
		/// <summary>Конструктор по умолчанию</summary>
		public DISTRICT() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected DISTRICT(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected DISTRICT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected DISTRICT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
			// Copies stay DISTRICT so that STREET.District can cast them.
			return new DISTRICT(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy is tied to the same DataName as the source.
			return new DISTRICT(DataName);
		}
		
		/// <summary>Атрибут DistrictID объекта "Район города"</summary>
		public GuidField DistrictID
		{
			// Guid primary key of the district.
			get {return (GuidField)Fields[aDistrictID]; }
		}
		
		/// <summary>Атрибут Name объекта "Район города"</summary>
		public StringField Name
		{
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут Code объекта "Район города"</summary>
		public StringField Code
		{
			// Code is a string here, unlike POLITICAL_DISTRICT, where it is an integer field.
			get {return (StringField)Fields[aCode]; }
		}
		
		/// <summary>Атрибут Okato объекта "Район города"</summary>
		public StringField Okato
		{
			get {return (StringField)Fields[aOkato]; }
		}
		
		/// <summary>Ролевое свойство "City" объекта "Район города"</summary>
		public CITY City
		{
			// Parent city link. An empty link reads as null.
			get {return (CITY)Fields[pCity].Value; }
			// Assigning null detaches the district from its city. The value is stored as an
			// object, not as a key.
			set {Fields[pCity].Value = value; }
		}
		
		/// <summary>Получить экземпляр объекта типа DISTRICT</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static DISTRICT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Without an apartment the current context is used.
			if (apartment is null)
				return (DISTRICT)BaseObject.GetInstance(_Entity, isNew);
			return (DISTRICT)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа DISTRICT по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static DISTRICT GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Key lookup. The key must not be a bool, which would resolve to the other overload.
			if (apartment is null)
				return (DISTRICT)BaseObject.GetInstance(_Entity, primaryKey);
			// The result is null if nothing is returned for the key, and cast to DISTRICT
			// otherwise.
			return (DISTRICT)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Район города", обозначающий Атрибут DistrictID объекта Район города</summary>
		public static readonly StepString siaDistrictID = new StepString(aDistrictID);
		
		/// <summary>Шаг структуры доступа на объекте "Район города", обозначающий Атрибут Name объекта Район города</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Район города", обозначающий Атрибут Code объекта Район города</summary>
		public static readonly StepString siaCode = new StepString(aCode);
		
		/// <summary>Шаг структуры доступа на объекте "Район города", обозначающий Атрибут Okato объекта Район города</summary>
		public static readonly StepString siaOkato = new StepString(aOkato);
		
		/// <summary>Шаг структуры доступа на объекте "Район города", обозначающий Ролевое свойство "City" объекта "Район города"</summary>
		public static readonly StepString sipCity = new StepString(pCity);
	}
}
