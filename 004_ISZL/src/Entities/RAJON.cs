using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>Класс, реализующий объект:
	/// Район</summary>
	[Serializable]
	public class RAJON : ISZLDataObject
	{
		/// <summary>Аттрибут RajonID объекта Район</summary>
		public const string aRajonID = "RajonID";
		/// <summary>Аттрибут Name объекта Район</summary>
		public const string aName = "Name";
		/// <summary>Аттрибут Code объекта Район</summary>
		public const string aCode = "Code";
		/// <summary>Аттрибут Okato объекта Район</summary>
		public const string aOkato = "Okato";
		/// <summary>Аттрибут Color объекта Район</summary>
		public const string chColor = "Color";
		/// <summary>Ролевое свойство "Region" объекта "Район"</summary>
		public const string pRegion = "Region";
		/// <summary>
		/// Display name only.
		/// </summary>
		public const string ObjectDescription = "Район";
		/// <summary>
		/// Model key. Renaming it breaks creation and lookup.
		/// </summary>
		public const string _Entity = "ISZL.RAJON";
		
		/// <summary>Конструктор по умолчанию</summary>
		public RAJON() : base(_Entity)
		{
		}
		
		/// <summary>Конструктор копирования</summary>
		protected RAJON(string DataName) : base(DataName)
		{
		}
		
		/// <summary>Конструктор инициализации</summary>
		protected RAJON(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		/// <summary>Конструктор десериализации</summary>
		protected RAJON(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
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
			// Copies remain RAJON so that CITY.Rajon casts succeed.
			return new RAJON(od, apartment, pkValue);
		}
		
		/// <summary>Создает новый объект этого же типа, проинициализированный значениями полей текущего объекта извлеченного из БД, но находящийся в памяти приложения.</summary>
		protected override BaseObject KernelGetObject()
		{
			// The copy is bound to the same DataName.
			return new RAJON(DataName);
		}
		
		/// <summary>Атрибут RajonID объекта "Район"</summary>
		public GuidField RajonID
		{
			// Guid primary key.
			get {return (GuidField)Fields[aRajonID]; }
		}
		
		/// <summary>Атрибут Name объекта "Район"</summary>
		public StringField Name
		{
			get {return (StringField)Fields[aName]; }
		}
		
		/// <summary>Атрибут Code объекта "Район"</summary>
		public StringField Code
		{
			get {return (StringField)Fields[aCode]; }
		}
		
		/// <summary>Атрибут Okato объекта "Район"</summary>
		public StringField Okato
		{
			// Okato is stored as text, not a number.
			get {return (StringField)Fields[aOkato]; }
		}
		
		/// <summary>Атрибут Color объекта "Район"</summary>
		public ChoiceField Color
		{
			// Color is a choice field whose allowed integer values are listed in _Color. The
			// constant is named chColor, not aColor, and the field is read under that name.
			get {return (ChoiceField)Fields[chColor]; }
		}

		/// <summary>Список возможных значений атрибута "Цвет" объекта "Район"</summary>
		public static class _Color
		{
			/// <summary>Цвет 0  </summary>
			public const int _0 = 0;
			
			/// <summary>Цвет 1  </summary>
			public const int _1 = 1;
			
			/// <summary>Цвет 2  </summary>
			public const int _2 = 2;
			
			/// <summary>Цвет 3  </summary>
			public const int _3 = 3;
			
			/// <summary>Цвет 4  </summary>
			public const int _4 = 4;
			
			/// <summary>Цвет 5  </summary>
			public const int _5 = 5;
			
			/// <summary>Цвет 6  </summary>
			public const int _6 = 6;
			
			/// <summary>Цвет 7  </summary>
			public const int _7 = 7;
			
			/// <summary>Цвет 8  </summary>
			public const int _8 = 8;
		}
		
		/// <summary>Ролевое свойство "Region" объекта "Район"</summary>
		public REGION Region
		{
			// Parent region link. It is independent of any CITY that points to this district.
			get {return (REGION)Fields[pRegion].Value; }
			// null clears the region. Only a REGION instance fits the getter's cast.
			set {Fields[pRegion].Value = value; }
		}
		
		/// <summary>Получить экземпляр объекта типа RAJON</summary>
		/// <param name="isNew">Параметр, определяющий, надо ли сразу добавлять объект в контекст данных (по умолчанию - надо)</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию - в текущий)</param>
		public static RAJON GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// The current context is used when no apartment is given.
			if (apartment is null)
				return (RAJON)BaseObject.GetInstance(_Entity, isNew);
			return (RAJON)apartment.GetInstance(_Entity, isNew);
		}
		
		/// <summary>Разыскать экземпляр объекта типа RAJON по его первичному ключу</summary>
		/// <param name="primaryKey">Первичный ключ объекта</param>
		/// <param name="apartment">Параметр, определяющий, в какой контекст данных помещать объект (по умолчанию, в текущий)</param>
		public static RAJON GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Key lookup. A bool would resolve to the other overload.
			if (apartment is null)
				return (RAJON)BaseObject.GetInstance(_Entity, primaryKey);
			// The result is null if nothing is returned for the key, otherwise it is cast to
			// RAJON.
			return (RAJON)apartment.GetInstance(_Entity, primaryKey);
		}
		
		/// <summary>Шаг структуры доступа на объекте "Район", обозначающий Атрибут RajonID объекта Район</summary>
		public static readonly StepString siaRajonID = new StepString(aRajonID);
		
		/// <summary>Шаг структуры доступа на объекте "Район", обозначающий Атрибут Name объекта Район</summary>
		public static readonly StepString siaName = new StepString(aName);
		
		/// <summary>Шаг структуры доступа на объекте "Район", обозначающий Атрибут Code объекта Район</summary>
		public static readonly StepString siaCode = new StepString(aCode);
		
		/// <summary>Шаг структуры доступа на объекте "Район", обозначающий Атрибут Okato объекта Район</summary>
		public static readonly StepString siaOkato = new StepString(aOkato);
		
		/// <summary>Шаг структуры доступа на объекте "Район", обозначающий Атрибут Color объекта Район</summary>
		public static readonly StepString sichColor = new StepString(chColor);
		
		/// <summary>Шаг структуры доступа на объекте "Район", обозначающий Ролевое свойство "Region" объекта "Район"</summary>
		public static readonly StepString sipRegion = new StepString(pRegion);
	}
}
