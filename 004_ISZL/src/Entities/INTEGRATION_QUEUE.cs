/*
 * Models a configured integration queue with these members: Name, Input and Output strings,
 * TimeOut, ThreadCount, NameZipLexem, a State and a ProcessNameCode choice, a reference to an
 * ENTITIES record, and a child list of QueueResponses. Initialize gives a new queue State 0 and
 * ThreadCount 1. FOLDER_QUEUE derives from this class, reusing these fields and calling this
 * Initialize before its own. The static GetInstance pair returns new or loaded objects through an
 * Apartment or BaseObject. The StepString members, including one for the collection, give names
 * for expressions.
 */
using System;
using VCLib.Entities;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields.AggregateFieldTypes;
using PriteTra.Common.Fields;
using PriteTra.Common.Results;
using PriteTra.Description;
using PriteTra.Description.TypeDescription.Parameters;
using PriteTra.Expression.ExpressionTree;
using PriteTra.Expression.Query;
using PriteTra.Expression;
using PriteTra.Folder;
using PriteTra.Generator.EntityManager.DataSource;
using PriteTra.Office;
using PriteTra.Reports.Base;
using ISZL.Interface;


namespace ISZL.Entities
{
	[Serializable]
	public class INTEGRATION_QUEUE : ISZLDataObject
	{
		#region Поля
		/// <summary>
		/// The a, ch, p and c constants are the Fields keys for plain fields, choice fields,
		/// references and collections. Each is read with the matching type below and has a matching
		/// StepString.
		/// </summary>
		public const string aIntegrationQueueID = "IntegrationQueueID";
		public const string aInput = "Input";
		public const string aOutput = "Output";
		public const string aTimeOut = "TimeOut";
		public const string aName = "Name";
		public const string aNameZipLexem = "NameZipLexem";
		public const string aThreadCount = "ThreadCount";
		public const string chState = "State";
		public const string chProcessNameCode = "ProcessNameCode";
		#endregion
		#region Ссылки
		public const string pEntityType = "EntityType";
		#endregion
		#region Коллекции
		/// <summary>
		/// cQueueResponses is read as a ChildList field object, not through Value, so the property
		/// hands back the field itself.
		/// </summary>
		public const string cQueueResponses = "QueueResponses";
		#endregion
		#region Цепочка обьекта

		#endregion
		#region Константы
		public const string ObjectDescription = "Интеграционная очередь";
		public const string _Entity = "ISZL.INTEGRATION_QUEUE";
		#endregion

		#region Конструкторы

		public INTEGRATION_QUEUE() :
			base(_Entity)
		{

		}

		/// <summary>
		/// FOLDER_QUEUE reaches the base through this protected constructor, so the data name can
		/// differ from _Entity.
		/// </summary>
		protected INTEGRATION_QUEUE(string DataName) :
			base(DataName)
		{

		}

		protected INTEGRATION_QUEUE(IObjectDescription od, Apartment apartment, object pkValue) :
            base(od, apartment, pkValue)
		{

		}

		protected INTEGRATION_QUEUE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{ }

		#endregion

		#region KernelGetObject
		/// <summary>
		/// These hooks return INTEGRATION_QUEUE objects. FOLDER_QUEUE overrides both again so that
		/// its factory produces its own type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new INTEGRATION_QUEUE(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new INTEGRATION_QUEUE(this.DataName);
		}
		#endregion

		#region Методы

		public static INTEGRATION_QUEUE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (INTEGRATION_QUEUE)BaseObject.GetInstance(_Entity, isNew);
			else return (INTEGRATION_QUEUE)apartment.GetInstance(_Entity, isNew);
		}

		public static INTEGRATION_QUEUE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (INTEGRATION_QUEUE)BaseObject.GetInstance(_Entity, primaryKey);
			else return (INTEGRATION_QUEUE)apartment.GetInstance(_Entity, primaryKey);
		}
		/// <summary>
		/// Runs base initialization and then sets the defaults. FOLDER_QUEUE calls this first, so
		/// its new objects also start with State _0 and a ThreadCount of 1.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			//Состояние
			State.Value = _State._0;
			//Процессорные потоки
			ThreadCount.Value = 1;
		}
		#endregion

		#region Поля
		public GuidField IntegrationQueueID
		{
			get
			{
				return (GuidField)(Fields[aIntegrationQueueID]);
			}
		}
		
		public StringField Input
		{
			get
			{
				return (StringField)(Fields[aInput]);
			}
		}
		
		public StringField Output
		{
			get
			{
				return (StringField)(Fields[aOutput]);
			}
		}
		
		public IntField TimeOut
		{
			get
			{
				return (IntField)(Fields[aTimeOut]);
			}
		}
		
		public StringField Name
		{
			get
			{
				return (StringField)(Fields[aName]);
			}
		}
		
		public StringField NameZipLexem
		{
			get
			{
				return (StringField)(Fields[aNameZipLexem]);
			}
		}
		
		/// <summary>
		/// ThreadCount gets 1 in Initialize, and nothing in this class bounds the values set later.
		/// </summary>
		public IntField ThreadCount
		{
			get
			{
				return (IntField)(Fields[aThreadCount]);
			}
		}
		
		public ChoiceField State
		{
			get
			{
				return (ChoiceField)(Fields[chState]);
			}
		}
		
		public ChoiceField ProcessNameCode
		{
			get
			{
				return (ChoiceField)(Fields[chProcessNameCode]);
			}
		}
		#endregion

		#region Ссылки
		/// <summary>
		/// The setter stores the ENTITIES object into the reference field's Value, and the getter
		/// casts it back.
		/// </summary>
		public ENTITIES EntityType
		{
			get
			{
				return (ENTITIES)(Fields[pEntityType].Value);
			}
			set
			{
				Fields[pEntityType].Value = value;
			}
		}
		#endregion

		#region Коллекции
		/// <summary>
		/// There is no setter, so the list object itself cannot be replaced through this property.
		/// It always comes from Fields under cQueueResponses.
		/// </summary>
		public ChildList QueueResponses
		{
			get
			{
				return (ChildList)(Fields[cQueueResponses]);
			}
		}
		#endregion

		#region Выражения

		public static readonly StepString siaIntegrationQueueID = new StepString(aIntegrationQueueID);
		public static readonly StepString siaInput = new StepString(aInput);
		public static readonly StepString siaOutput = new StepString(aOutput);
		public static readonly StepString siaTimeOut = new StepString(aTimeOut);
		public static readonly StepString siaName = new StepString(aName);
		public static readonly StepString siaNameZipLexem = new StepString(aNameZipLexem);
		public static readonly StepString siaThreadCount = new StepString(aThreadCount);
		#region Cхема значений полей типа выбор
		public static readonly StepString sichState = new StepString(chState);
		public static readonly StepString sichProcessNameCode = new StepString(chProcessNameCode);
		// Код - Имя - Код для печати
		#region State
		#region Значения State
		public static class _State
		{
			/// <summary>
			/// State has just two codes, and Initialize chooses _0.
			/// </summary>
			public const int _0 = 0;
			public const int _1 = 1;
		}
		#endregion Значения State
		#endregion State
		#region ProcessNameCode
		#region Значения ProcessNameCode
		public static class _ProcessNameCode
		{
			/// <summary>
			/// ProcessNameCode has codes from 0 to 28 with no constant for 5, which makes 28
			/// defined codes in all.
			/// </summary>
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
			public const int _4 = 4;
			public const int _6 = 6;
			public const int _7 = 7;
			public const int _8 = 8;
			public const int _9 = 9;
			public const int _10 = 10;
			public const int _11 = 11;
			public const int _12 = 12;
			public const int _13 = 13;
			public const int _14 = 14;
			public const int _15 = 15;
			public const int _16 = 16;
			public const int _17 = 17;
			public const int _18 = 18;
			public const int _19 = 19;
			public const int _20 = 20;
			public const int _21 = 21;
			public const int _22 = 22;
			public const int _23 = 23;
			public const int _24 = 24;
			public const int _25 = 25;
			public const int _26 = 26;
			public const int _27 = 27;
			public const int _28 = 28;
		}
		#endregion Значения ProcessNameCode
		#endregion ProcessNameCode
		#endregion Cхема значений полей типа выбор
		#region Выражения ссылок
		/// <summary>
		/// Static readonly fields initialize in textual order, but each of these wraps only a const
		/// string, so their position after the choice schema has no effect.
		/// </summary>
		public static readonly StepString sipEntityType = new StepString(pEntityType);
		#endregion Выражения ссылок
		#region Выражения коллекций
		public static readonly StepString sicQueueResponses = new StepString(cQueueResponses);
		#endregion Выражения коллекций
		#endregion

		#region Перечисления
		#region Проверка

		#endregion Проверка
		#endregion Перечисления
	}
}
