using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Населенный пункт</summary>
	[Serializable]
	public class CITY : ISZLDataObject
	{
		/// <summary>Аттрибут CityID объекта Населенный пункт</summary>
		public const string aCityID = "CityID";
		/// <summary>Аттрибут Name объекта Населенный пункт</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут Code объекта Населенный пункт</summary>
		public const string aCode = "Code";
		/// <summary>Аттрибут Okato объекта Населенный пункт</summary>
		public const string aOkato = "Okato";
		/// <summary>Аттрибут CityType объекта Населенный пункт</summary>
		public const string aCityType = "CityType";
		/// <summary>Аттрибут ZIPCode объекта Населенный пункт</summary>
		public const string aZIPCode = "ZIPCode";
		/// <summary>Аттрибут Status объекта Населенный пункт</summary>
		public const string aStatus = "Status";
		/// <summary>Ролевое свойство "Country" объекта "Населенный пункт"</summary>
		public const string pCountry = "Country";
		/// <summary>Ролевое свойство "Region" объекта "Населенный пункт"</summary>
		public const string pRegion = "Region";
		/// <summary>Ролевое свойство "Rajon" объекта "Населенный пункт"</summary>
		public const string pRajon = "Rajon";
		/// <summary>Коллекция "Streets" объекта "Населенный пункт"</summary>
		public const string cStreets = "Streets";
		/// <summary>Коллекция "PoliticalDistricts" объекта "Населенный пункт"</summary>
		public const string cPoliticalDistricts = "PoliticalDistricts";
		/// <summary>
		/// Human-readable name of the entity. It is kept separate from _Entity, which is the key
		/// the data layer resolves.
		/// </summary>
		public const string ObjectDescription = "Населенный пункт";
		/// <summary>
		/// Model key passed to the base constructor and to every GetInstance call below. Renaming
		/// it breaks creation and lookup of this type.
		/// </summary>
		public const string _Entity = "ISZL.CITY";
		
		/// <summary>Конструктор по умолчанию</summary>
		public CITY() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected CITY(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected CITY(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected CITY(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
			// Returning CITY, not a base type, keeps the copy castable to CITY by callers and by
			// the role properties of other entities.
			return new CITY(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy is built from DataName alone, so it is bound to the same model entry as
			// this object.
			return new CITY(DataName);
		}
		
		/// <summary>Атрибут CityID объекта "Населенный пункт"</summary>
		public GuidField CityID
		{
			// The cast assumes the model declares CityID as a Guid field. A different field type
			// makes this getter throw InvalidCastException.
			get {return (GuidField)Fields[aCityID]; }
		}
		
		/// <summary>Атрибут Name объекта "Населенный пункт"</summary>
		public StringField Name
		{
			// The field object is returned rather than its value, so callers read and write
			// through it and changes stay tracked in Fields.
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут Code объекта "Населенный пункт"</summary>
		public StringField Code
		{
			get {return (StringField)Fields[aCode]; }
		}
		
		/// <summary>Атрибут Okato объекта "Населенный пункт"</summary>
		public StringField Okato
		{
			get {return (StringField)Fields[aOkato]; }
		}
		
		/// <summary>Атрибут CityType объекта "Населенный пункт"</summary>
		public StringField CityType
		{
			get {return (StringField)Fields[aCityType]; }
		}
		
		/// <summary>Атрибут ZIPCode объекта "Населенный пункт"</summary>
		public StringField ZIPCode
		{
			get {return (StringField)Fields[aZIPCode]; }
		}
		
		/// <summary>Атрибут Status объекта "Населенный пункт"</summary>
		public IntField Status
		{
			// Status is the only integer attribute here. Code, Okato, CityType and ZIPCode are all
			// held as strings.
			get {return (IntField)Fields[aStatus]; }
		}
		
		/// <summary>Ролевое свойство "Country" объекта "Населенный пункт"</summary>
		public COUNTRY Country
		{
			// Reads the linked object, not a key. An unset link casts to null rather than
			// throwing.
			get {return (COUNTRY)Fields[pCountry].Value; }
			// Assigning null clears the link. The field is expected to accept only a COUNTRY, or
			// the getter's cast will fail.
			set {Fields[pCountry].Value = value; }
		}
		
		/// <summary>Ролевое свойство "Region" объекта "Населенный пункт"</summary>
		public REGION Region
		{
			// Same pattern as Country. Region is linked directly, not taken through Rajon, so the
			// two links can disagree unless callers keep them consistent.
			get {return (REGION)Fields[pRegion].Value; }
			set {Fields[pRegion].Value = value; }
		}
		
		/// <summary>Ролевое свойство "Rajon" объекта "Населенный пункт"</summary>
		public RAJON Rajon
		{
			// Rajon and Region are separate links. Changing one does not update the other.
			get {return (RAJON)Fields[pRajon].Value; }
			set {Fields[pRajon].Value = value; }
		}
		
		/// <summary>Коллекция "Улицы" объекта "Населенный пункт"</summary>
		public ChildList Streets
		{
			// Child collection of streets. It is the field itself, so there is no setter, and
			// items are added or removed on the list.
			get {return (ChildList)Fields[cStreets]; }
		}
		
		/// <summary>Коллекция "Районы города" объекта "Населенный пункт"</summary>
		public ChildList PoliticalDistricts
		{
			// Child collection of city districts. Like Streets it is read-only at the property
			// level.
			get {return (ChildList)Fields[cPoliticalDistricts]; }
		}
		
		/// <summary>Получить экземпляр объекта типа CITY</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static CITY GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// With no apartment the object goes into the current data context. Otherwise it goes
			// into the one given.
			if (apartment is null)
				return (CITY)BaseObject.GetInstance(_Entity, isNew);
			return (CITY)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа CITY по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static CITY GetInstance(object primaryKey, Apartment apartment = null)
		{
			// A bool argument binds to the other overload under C# overload resolution, so a key
			// must never be a bool. A Guid key lands here.
			if (apartment is null)
				return (CITY)BaseObject.GetInstance(_Entity, primaryKey);
			// The cast yields null if nothing is returned for the key, and throws if the result is
			// another entity type.
			return (CITY)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Атрибут CityID объекта Населенный пункт</summary>
		public static readonly StepString siaCityID = new StepString(aCityID);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Атрибут Name объекта Населенный пункт</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Атрибут Code объекта Населенный пункт</summary>
		public static readonly StepString siaCode = new StepString(aCode);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Атрибут Okato объекта Населенный пункт</summary>
		public static readonly StepString siaOkato = new StepString(aOkato);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Атрибут CityType объекта Населенный пункт</summary>
		public static readonly StepString siaCityType = new StepString(aCityType);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Атрибут ZIPCode объекта Населенный пункт</summary>
		public static readonly StepString siaZIPCode = new StepString(aZIPCode);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Атрибут Status объекта Населенный пункт</summary>
		public static readonly StepString siaStatus = new StepString(aStatus);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Ролевое свойство "Country" объекта "Населенный пункт"</summary>
		public static readonly StepString sipCountry = new StepString(pCountry);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Ролевое свойство "Region" объекта "Населенный пункт"</summary>
		public static readonly StepString sipRegion = new StepString(pRegion);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Ролевое свойство "Rajon" объекта "Населенный пункт"</summary>
		public static readonly StepString sipRajon = new StepString(pRajon);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Коллекция "Улицы" объекта "Населенный пункт"</summary>
		public static readonly StepString sicStreets = new StepString(cStreets);
		
		/// <summary>Шаг структуры доступа на объекте "Населенный пункт", обозначающий Коллекция "Районы города" объекта "Населенный пункт"</summary>
		public static readonly StepString sicPoliticalDistricts = new StepString(cPoliticalDistricts);
	}
}
