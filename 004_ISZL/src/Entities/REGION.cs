using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Регион</summary>
	[Serializable]
	public class REGION : ISZLDataObject
	{
		/// <summary>Аттрибут RegionID объекта Регион</summary>
		public const string aRegionID = "RegionID";
		/// <summary>Аттрибут Name объекта Регион</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут Code объекта Регион</summary>
		public const string aCode = "Code";
		/// <summary>Аттрибут Okato объекта Регион</summary>
		public const string aOkato = "Okato";
		/// <summary>Аттрибут RegionType объекта Регион</summary>
		public const string aRegionType = "RegionType";
		/// <summary>Ролевое свойство "Country" объекта "Регион"</summary>
		public const string pCountry = "Country";
		/// <summary>
		/// Display name only.
		/// </summary>
		public const string ObjectDescription = "Регион";
		/// <summary>
		/// Model key used by the constructor and the factories.
		/// </summary>
		public const string _Entity = "ISZL.REGION";
		
		/// <summary>Конструктор по умолчанию</summary>
		public REGION() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected REGION(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected REGION(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected REGION(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
			// Copies remain REGION so that casts in CITY and RAJON succeed.
			return new REGION(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy is tied to the same DataName.
			return new REGION(DataName);
		}
		
		/// <summary>Атрибут RegionID объекта "Регион"</summary>
		public GuidField RegionID
		{
			// Guid primary key.
			get {return (GuidField)Fields[aRegionID]; }
		}
		
		/// <summary>Атрибут Name объекта "Регион"</summary>
		public StringField Name
		{
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут Code объекта "Регион"</summary>
		public StringField Code
		{
			get {return (StringField)Fields[aCode]; }
		}
		
		/// <summary>Атрибут Okato объекта "Регион"</summary>
		public StringField Okato
		{
			get {return (StringField)Fields[aOkato]; }
		}
		
		/// <summary>Атрибут RegionType объекта "Регион"</summary>
		public StringField RegionType
		{
			// RegionType is free text in this class. No set of allowed values is defined here.
			get {return (StringField)Fields[aRegionType]; }
		}
		
		/// <summary>Ролевое свойство "Country" объекта "Регион"</summary>
		public COUNTRY Country
		{
			// Parent country link. An unset link reads as null.
			get {return (COUNTRY)Fields[pCountry].Value; }
			// Assigning null detaches the region from its country.
			set {Fields[pCountry].Value = value; }
		}
		
		/// <summary>Получить экземпляр объекта типа REGION</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static REGION GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment means the current context.
			if (apartment is null)
				return (REGION)BaseObject.GetInstance(_Entity, isNew);
			return (REGION)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа REGION по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static REGION GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Key lookup. The key must not be a bool.
			if (apartment is null)
				return (REGION)BaseObject.GetInstance(_Entity, primaryKey);
			// The cast throws if a non-REGION object is returned.
			return (REGION)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Регион", обозначающий Атрибут RegionID объекта Регион</summary>
		public static readonly StepString siaRegionID = new StepString(aRegionID);
		
		/// <summary>Шаг структуры доступа на объекте "Регион", обозначающий Атрибут Name объекта Регион</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Регион", обозначающий Атрибут Code объекта Регион</summary>
		public static readonly StepString siaCode = new StepString(aCode);
		
		/// <summary>Шаг структуры доступа на объекте "Регион", обозначающий Атрибут Okato объекта Регион</summary>
		public static readonly StepString siaOkato = new StepString(aOkato);
		
		/// <summary>Шаг структуры доступа на объекте "Регион", обозначающий Атрибут RegionType объекта Регион</summary>
		public static readonly StepString siaRegionType = new StepString(aRegionType);
		
		/// <summary>Шаг структуры доступа на объекте "Регион", обозначающий Ролевое свойство "Country" объекта "Регион"</summary>
		public static readonly StepString sipCountry = new StepString(pCountry);
	}
}
