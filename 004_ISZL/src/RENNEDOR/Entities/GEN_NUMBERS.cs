using System;
using PriteTra;
using PriteTra.Common;
using PriteTra.Description;
using System.Runtime.Serialization;
using PriteTra.Expression;
using RENNEDOR.Processes;
using System.Collections;

namespace RENNEDOR.Entities
{
	/// <summary>
	/// Генерация номеров
	/// </summary>
	[Serializable]
	public class GEN_NUMBERS : RENNEDORDataObject
	{		
		/// <summary>
		/// GenNumbersID
		/// </summary>
		public const string aGenNumbersID = "GenNumbersID";


		/// <summary>
		/// EntityID
		/// </summary>
		public const string aEntityID = "EntityID";


		/// <summary>
		/// NumberName
		/// </summary>
		public const string aNumberName = "NumberName";


		/// <summary>
		/// NextNumber
		/// </summary>
		public const string aNextNumber = "NextNumber";
						
		
		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Генерация номеров";

		/// <summary>
		/// Имя класса в Description
		/// </summary>
		public const string _Entity = "RENNEDOR.GEN_NUMBERS";

		/// <summary>
		/// Создает экземпляр класса
		/// </summary>
		public GEN_NUMBERS()
			: base("RENNEDOR.GEN_NUMBERS")
		{
		}
		
		/// <summary>
		/// Создает экземпляр класса
		/// </summary>
		/// <param name="DataName">Имя типа объекта</param>
		protected GEN_NUMBERS(string DataName)
			: base(DataName)
		{
		}

		/// <summary>
		/// Создает экземпляр класса
		/// </summary>
		/// <param name="od">Описание объекта</param>
		/// <param name="apartment">Рабочее место</param>
		/// <param name="pkValue">Значение первичного ключа</param>
		protected GEN_NUMBERS(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Создает экземпляр класса
		/// </summary>
		/// <param name="info">Информация о сериализации</param>
		/// <param name="context">Информация об источнике сериализации</param>
		protected GEN_NUMBERS(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Factory override so the base class can create this concrete type when loading by primary
		/// key.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new RENNEDOR.Entities.GEN_NUMBERS(od, apartment, pkValue);
		}


		/// <summary>
		/// Keeps the current DataName so a subclass name set through the protected constructor
		/// carries over to the new instance.
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			return new RENNEDOR.Entities.GEN_NUMBERS(DataName);
		}

				
		/// <summary>
		/// GenNumbersID
		/// </summary>
		public PriteTra.Common.Fields.GuidField GenNumbersID => (PriteTra.Common.Fields.GuidField)Fields[aGenNumbersID];
				
		
		/// <summary>
		/// EntityID
		/// </summary>
		public PriteTra.Common.Fields.IntField EntityID => (PriteTra.Common.Fields.IntField)Fields[aEntityID];
				
		
		/// <summary>
		/// NumberName
		/// </summary>
		public PriteTra.Common.Fields.StringField NumberName => (PriteTra.Common.Fields.StringField)Fields[aNumberName];
				
		
		/// <summary>
		/// NextNumber
		/// </summary>
		public PriteTra.Common.Fields.LongField NextNumber => (PriteTra.Common.Fields.LongField)Fields[aNextNumber];
				
				/// <summary>
		/// Создает объект класса RENNEDOR.GEN_NUMBERS с именем по умолчанию
		/// </summary>
		public static GEN_NUMBERS GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Without an apartment the instance comes from the default BaseObject factory,
			// otherwise from that apartment.
			if (apartment == null)
			{
				return (GEN_NUMBERS)BaseObject.GetInstance(_Entity, isNew);
			}
			return (GEN_NUMBERS)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Создает объект класса RENNEDOR.GEN_NUMBERS с указанным первичным ключом
		/// </summary>
		/// <param name="primaryKey">Значение первичного ключа</param>
		public static GEN_NUMBERS GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return (GEN_NUMBERS)BaseObject.GetInstance(_Entity, primaryKey);
			}
			return (GEN_NUMBERS)apartment.GetInstance(_Entity, primaryKey);
		}
		public static readonly StepString siaGenNumbersID = new StepString("GenNumbersID");
		public static readonly StepString siaEntityID = new StepString("EntityID");
		public static readonly StepString siaNumberName = new StepString("NumberName");
		public static readonly StepString siaNextNumber = new StepString("NextNumber");
		/// <summary>
		/// Генерация уникального номера
		/// </summary>
		/// <param name="entity">Название сущности</param>
		/// <param name="numberName">Имя счетчика</param>
		public static int GenerateNumber(string entity, string numberName)
        {
			// Looks up the entity's object description by name and passes its Index as the entity
			// code.
			return GenerateNumber(BaseObject.GetObjectDescription(entity).Index, numberName);
        }

		/// <summary>
		/// Генерация уникального номера
		/// </summary>
		/// <param name="entityID">Код сущности</param>
		/// <param name="numberName">Имя счетчика</param>
		public static int GenerateNumber(int entityID, string numberName)
        {
			return GenerateNumberProceses.Run(entityID, numberName);
        }

		/// <summary>
		/// Число сгенерированное в соответсвии с форматом
		/// </summary>
		/// <param name="EntityID">Код сущности</param>
		/// <param name="nameFormat">Формат для имени счетчика</param>
		/// <param name="displayFormat">Формат вывода</param>
		/// <param name="args">Аргументы</param>
		public static string GenerateFormatNumber(int EntityID, string nameFormat, string displayFormat, params object[] args)
		{
			// Slot 0 is reserved for the generated number and the caller's args follow from slot
			// 1, so in both formats {0} is the number and {1} is the first argument.
			object[] arguments = new object[args.Length + 1];
			args.CopyTo(arguments, 1);
			// Slot 0 is still null here, so {0} in nameFormat yields an empty string. With
			// nameFormat "Doc{1}" and args {2024}, the counter name is "Doc2024".
			int Number = GenerateNumber(EntityID, string.Format(nameFormat, arguments));
			arguments[0] = Number;
			// With displayFormat "{1}-{0:D5}", args {2024} and number 7, this returns
			// "2024-00007".
			return string.Format(displayFormat, arguments);
		}

		/// <summary>
		/// Splits s at every occurrence of c and keeps empty pieces: "a;;b" gives "a", "", "b", ";"
		/// gives two empty strings, and an empty s gives one empty string. A null s throws.
		/// </summary>
		public static ArrayList GetFormatParts(string s, char c)
        { 
            ArrayList a = new ArrayList();
			int index = 0;
			int count = s.Length;
			while (true)
			{
				int i = s.IndexOf(c, index);
				if (i == -1)
				{
					// The text after the last separator, or the whole string when there is none,
					// is always added as the final piece.
					a.Add(s.Substring(index));
					break;
				}
				
				else
				{
					a.Add(s.Substring(index, i - index));
				}
				// Continues the search just past the separator, so adjacent separators produce an
				// empty piece.
				index = i = i + 1;
			}
			return a;
        }
	}
}
