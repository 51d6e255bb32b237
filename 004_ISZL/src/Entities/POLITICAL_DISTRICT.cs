using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Административный район города</summary>
	[Serializable]
	public class POLITICAL_DISTRICT : ISZLDataObject
	{
		/// <summary>Аттрибут PoliticalDistrictID объекта Административный район города</summary>
		public const string aPoliticalDistrictID = "PoliticalDistrictID";
		/// <summary>Аттрибут Name объекта Административный район города</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут Code объекта Административный район города</summary>
		public const string aCode = "Code";
		/// <summary>Ролевое свойство "City" объекта "Административный район города"</summary>
		public const string pCity = "City";
		/// <summary>
		/// Display name of the entity, separate from the lookup key.
		/// </summary>
		public const string ObjectDescription = "Административный район города";
		/// <summary>
		/// Entity key shared by the constructor and GetInstance. It must match the model.
		/// </summary>
		public const string _Entity = "ISZL.POLITICAL_DISTRICT";
		
		/// <summary>Конструктор по умолчанию</summary>
		public POLITICAL_DISTRICT() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected POLITICAL_DISTRICT(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected POLITICAL_DISTRICT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected POLITICAL_DISTRICT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
			// Keeps copies typed as POLITICAL_DISTRICT.
			return new POLITICAL_DISTRICT(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy keeps this object's DataName.
			return new POLITICAL_DISTRICT(DataName);
		}
		
		/// <summary>Атрибут PoliticalDistrictID объекта "Административный район города"</summary>
		public GuidField PoliticalDistrictID
		{
			// Guid primary key.
			get {return (GuidField)Fields[aPoliticalDistrictID]; }
		}
		
		/// <summary>Атрибут Name объекта "Административный район города"</summary>
		public StringField Name
		{
			// Name is a string field like the other entities.
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут Code объекта "Административный район города"</summary>
		public IntField Code
		{
			// Code is an IntField in this entity only. Code written for other entities' string
			// codes will not compile against it, and the model must declare it as an integer.
			get {return (IntField)Fields[aCode]; }
		}
		
		/// <summary>Ролевое свойство "City" объекта "Административный район города"</summary>
		public CITY City
		{
			// Parent city. This entity appears in CITY.PoliticalDistricts.
			get {return (CITY)Fields[pCity].Value; }
			// Setting the city here is the link the child collection depends on. null clears it.
			set {Fields[pCity].Value = value; }
		}
		
		/// <summary>Получить экземпляр объекта типа POLITICAL_DISTRICT</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static POLITICAL_DISTRICT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to the current context.
			if (apartment is null)
				return (POLITICAL_DISTRICT)BaseObject.GetInstance(_Entity, isNew);
			return (POLITICAL_DISTRICT)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа POLITICAL_DISTRICT по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static POLITICAL_DISTRICT GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Key lookup. A bool argument would bind to the creation overload.
			if (apartment is null)
				return (POLITICAL_DISTRICT)BaseObject.GetInstance(_Entity, primaryKey);
			// The cast throws if the key resolves to another entity type.
			return (POLITICAL_DISTRICT)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Административный район города", обозначающий Атрибут PoliticalDistrictID объекта Административный район города</summary>
		public static readonly StepString siaPoliticalDistrictID = new StepString(aPoliticalDistrictID);
		
		/// <summary>Шаг структуры доступа на объекте "Административный район города", обозначающий Атрибут Name объекта Административный район города</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Административный район города", обозначающий Атрибут Code объекта Административный район города</summary>
		public static readonly StepString siaCode = new StepString(aCode);
		
		/// <summary>Шаг структуры доступа на объекте "Административный район города", обозначающий Ролевое свойство "City" объекта "Административный район города"</summary>
		public static readonly StepString sipCity = new StepString(pCity);
	}
}
