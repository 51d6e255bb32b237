using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Улица</summary>
	[Serializable]
	public partial class STREET : ISZLDataObject
	{
		/// <summary>Аттрибут StreetID объекта Улица</summary>
		public const string aStreetID = "StreetID";
		/// <summary>Аттрибут Name объекта Улица</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут Code объекта Улица</summary>
		public const string aCode = "Code";
		/// <summary>Аттрибут Okato объекта Улица</summary>
		public const string aOkato = "Okato";
		/// <summary>Аттрибут StreetType объекта Улица</summary>
		public const string aStreetType = "StreetType";
		/// <summary>Аттрибут ZIPCode объекта Улица</summary>
		public const string aZIPCode = "ZIPCode";
		/// <summary>Ролевое свойство "City" объекта "Улица"</summary>
		public const string pCity = "City";
		/// <summary>Ролевое свойство "District" объекта "Улица"</summary>
		public const string pDistrict = "District";
		/// <summary>Ролевое свойство "CreatorUser" объекта "Улица"</summary>
		public const string pCreatorUser = "CreatorUser";
		/// <summary>
		/// Display name only.
		/// </summary>
		public const string ObjectDescription = "Улица";
		/// <summary>
		/// Entity key shared with the constructor and GetInstance.
		/// </summary>
		public const string _Entity = "ISZL.STREET";
		
		/// <summary>Конструктор по умолчанию</summary>
		public STREET() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected STREET(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected STREET(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected STREET(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
			// Copies stay STREET.
			return new STREET(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy uses the same DataName.
			return new STREET(DataName);
		}
		
		/// <summary>Атрибут StreetID объекта "Улица"</summary>
		public GuidField StreetID
		{
			// Guid primary key.
			get {return (GuidField)Fields[aStreetID]; }
		}
		
		/// <summary>Атрибут Name объекта "Улица"</summary>
		public StringField Name
		{
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут Code объекта "Улица"</summary>
		public StringField Code
		{
			get {return (StringField)Fields[aCode]; }
		}
		
		/// <summary>Атрибут Okato объекта "Улица"</summary>
		public StringField Okato
		{
			get {return (StringField)Fields[aOkato]; }
		}
		
		/// <summary>Атрибут StreetType объекта "Улица"</summary>
		public StringField StreetType
		{
			get {return (StringField)Fields[aStreetType]; }
		}
		
		/// <summary>Атрибут ZIPCode объекта "Улица"</summary>
		public StringField ZIPCode
		{
			// ZIPCode is stored as a string, as it is on CITY.
			get {return (StringField)Fields[aZIPCode]; }
		}
		
		/// <summary>Ролевое свойство "City" объекта "Улица"</summary>
		public CITY City
		{
			// Owning city. This entity appears in CITY.Streets.
			get {return (CITY)Fields[pCity].Value; }
			// Changing the city here is what links the street to the city's Streets collection.
			// null clears it.
			set {Fields[pCity].Value = value; }
		}
		
		/// <summary>Ролевое свойство "District" объекта "Улица"</summary>
		public DISTRICT District
		{
			// Optional city district. It is not required to belong to the same city as the City
			// link.
			get {return (DISTRICT)Fields[pDistrict].Value; }
			set {Fields[pDistrict].Value = value; }
		}
		
		/// <summary>Ролевое свойство "CreatorUser" объекта "Улица"</summary>
		public USERS CreatorUser
		{
			// Links the user stored as creator. The property does not set it on its own, and
			// callers assign it.
			get {return (USERS)Fields[pCreatorUser].Value; }
			set {Fields[pCreatorUser].Value = value; }
		}
		
		/// <summary>Получить экземпляр объекта типа STREET</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static STREET GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment means the current context.
			if (apartment is null)
				return (STREET)BaseObject.GetInstance(_Entity, isNew);
			return (STREET)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа STREET по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static STREET GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Key lookup. A bool would bind to the creation overload.
			if (apartment is null)
				return (STREET)BaseObject.GetInstance(_Entity, primaryKey);
			// The result is null if nothing is returned for the key, otherwise it is cast to
			// STREET.
			return (STREET)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Атрибут StreetID объекта Улица</summary>
		public static readonly StepString siaStreetID = new StepString(aStreetID);
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Атрибут Name объекта Улица</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Атрибут Code объекта Улица</summary>
		public static readonly StepString siaCode = new StepString(aCode);
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Атрибут Okato объекта Улица</summary>
		public static readonly StepString siaOkato = new StepString(aOkato);
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Атрибут StreetType объекта Улица</summary>
		public static readonly StepString siaStreetType = new StepString(aStreetType);
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Атрибут ZIPCode объекта Улица</summary>
		public static readonly StepString siaZIPCode = new StepString(aZIPCode);
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Ролевое свойство "City" объекта "Улица"</summary>
		public static readonly StepString sipCity = new StepString(pCity);
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Ролевое свойство "District" объекта "Улица"</summary>
		public static readonly StepString sipDistrict = new StepString(pDistrict);
		
		/// <summary>Шаг структуры доступа на объекте "Улица", обозначающий Ролевое свойство "CreatorUser" объекта "Улица"</summary>
		public static readonly StepString sipCreatorUser = new StepString(pCreatorUser);
	}
}
