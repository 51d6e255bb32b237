using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	#region BLToolkit entity C#-- Entity Model generated at 07.12.2020 15:54:10
	
	/// <summary>
	/// Анкетирование ЗЛ
	/// Код: [DISP_DIRECT_ANKETA1]
	/// </summary>
	[Serializable]
	public partial class DISP_DIRECT_ANKETA1 : DISP_DIRECT_QUESTIONING
	{
		#region PredefinedMetadata
		#region Choices
		/// <summary>
		/// Были ли уже исследования на тестирование на коронавирус? (Выбор)
		/// Код: [Answe1]
		/// </summary>
		public const string chAnswe1 = "Answe1";
		
		/// <summary>
		/// Если результат тестирования известен, то укажите результат (Выбор)
		/// Код: [Answe2]
		/// </summary>
		public const string chAnswe2 = "Answe2";
		
		/// <summary>
		/// Жаловались ли Вы на какие-либо заболевания в течение последних 5 дней (Выбор)
		/// Код: [Answe3]
		/// </summary>
		public const string chAnswe3 = "Answe3";
		
		/// <summary>
		/// Был ли у Вас период повышения температуры тела? (Выбор)
		/// Код: [Answe4]
		/// </summary>
		public const string chAnswe4 = "Answe4";
		
		/// <summary>
		/// Укажите симптомы (Выбор)
		/// Код: [Answe5]
		/// </summary>
		public const string chAnswe5 = "Answe5";
		
		/// <summary>
		/// Проходили ли Вы лечение по поводу подозрении на внебольничную пневмонию? (Выбор)
		/// Код: [Answe6]
		/// </summary>
		public const string chAnswe6 = "Answe6";
		#endregion
		#endregion

		/// <summary>Описание Entity</summary>
		public const string ObjectDescription = "Анкетирование ЗЛ";

		/// <summary>Имя Entity</summary>
		public const string _Entity = "ISZL.DISP_DIRECT_ANKETA1";
		
		/// <summary>
		/// The literal must equal _Entity. The base class receives this name rather than its own.
		/// </summary>
		public DISP_DIRECT_ANKETA1(): base("ISZL.DISP_DIRECT_ANKETA1") 
		{}
		
		protected DISP_DIRECT_ANKETA1(string DataName) : base(DataName) { }
		
		protected DISP_DIRECT_ANKETA1(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		
#region BLToolkit/Remotinge generated code
		/// <summary>
		/// Deserialization constructor for the [Serializable] contract.
		/// </summary>
		protected DISP_DIRECT_ANKETA1(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Must return DISP_DIRECT_ANKETA1 so GetInstance can cast to it.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT_ANKETA1(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject() 
		{
			return new DISP_DIRECT_ANKETA1(DataName);
		}
#endregion
		
		/// <summary>
		/// Были ли уже исследования на тестирование на коронавирус? (Выбор)
		/// Код: [Answe1]
		/// </summary>
		public ChoiceField Answe1
		{
			// Each answer is a ChoiceField whose stored integers are the codes in the matching
			// _AnsweN class.
			get { return (ChoiceField)Fields[chAnswe1]; }
		}
		
		/// <summary>
		/// Если результат тестирования известен, то укажите результат (Выбор)
		/// Код: [Answe2]
		/// </summary>
		public ChoiceField Answe2
		{
			get { return (ChoiceField)Fields[chAnswe2]; }
		}
		
		/// <summary>
		/// Жаловались ли Вы на какие-либо заболевания в течение последних 5 дней (Выбор)
		/// Код: [Answe3]
		/// </summary>
		public ChoiceField Answe3
		{
			get { return (ChoiceField)Fields[chAnswe3]; }
		}
		
		/// <summary>
		/// Был ли у Вас период повышения температуры тела? (Выбор)
		/// Код: [Answe4]
		/// </summary>
		public ChoiceField Answe4
		{
			get { return (ChoiceField)Fields[chAnswe4]; }
		}
		
		/// <summary>
		/// Укажите симптомы (Выбор)
		/// Код: [Answe5]
		/// </summary>
		public ChoiceField Answe5
		{
			get { return (ChoiceField)Fields[chAnswe5]; }
		}
		
		/// <summary>
		/// Проходили ли Вы лечение по поводу подозрении на внебольничную пневмонию? (Выбор)
		/// Код: [Answe6]
		/// </summary>
		public ChoiceField Answe6
		{
			get { return (ChoiceField)Fields[chAnswe6]; }
		}
		
		#region BLToolkit/Remotinge generated code
		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static DISP_DIRECT_ANKETA1 GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment uses the static lookup. Otherwise the instance comes from the given
			// apartment.
			if (apartment == null)
				return (DISP_DIRECT_ANKETA1)GetInstance(_Entity, isNew);
			else
				return (DISP_DIRECT_ANKETA1)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static DISP_DIRECT_ANKETA1 GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_DIRECT_ANKETA1)GetInstance(_Entity, primaryKey);
			else
				return (DISP_DIRECT_ANKETA1)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		
		#region distinct Cashed steps

		/// <summary>
		/// Cached path steps, one for each questionnaire choice.
		/// </summary>
		public static readonly StepString sichAnswe1 = new StepString(chAnswe1);

		public static readonly StepString sichAnswe2 = new StepString(chAnswe2);

		public static readonly StepString sichAnswe3 = new StepString(chAnswe3);

		public static readonly StepString sichAnswe4 = new StepString(chAnswe4);

		/// <summary>
		/// Answe5 holds a single choice code from _Answe5 (0 to 5), not a set of symptoms.
		/// </summary>
		public static readonly StepString sichAnswe5 = new StepString(chAnswe5);

		/// <summary>
		/// The _AnsweN classes below mirror the stored codes. Code 0 is "no" or "none" in every
		/// question except Answe2, where 0 means positive. Renumbering any code alters saved
		/// answers.
		/// </summary>
		public static readonly StepString sichAnswe6 = new StepString(chAnswe6);
		#endregion

		#region IDs
		/// <summary>
		/// Были ли уже исследования на тестирование на коронавирус?
		/// </summary>
		public static class _Answe1
		{
			/// <summary>
			/// Нет
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// Да
			/// </summary>
			public const int _1 = 1;
		}

		/// <summary>
		/// Если результат тестирования известен, то укажите результат
		/// </summary>
		public static class _Answe2
		{
			/// <summary>
			/// Положительный
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// Отрицательный
			/// </summary>
			public const int _1 = 1;
		}

		/// <summary>
		/// Жаловались ли Вы на какие-либо заболевания в течение последних 5 дней
		/// </summary>
		public static class _Answe3
		{
			/// <summary>
			/// Нет
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// На повышенную утомляемость, снижение аппетита, слабость
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// В течение последние 5 дней ОРВИ, которая лечилась амбулаторно
			/// </summary>
			public const int _2 = 2;
		}

		/// <summary>
		/// Был ли у Вас период повышения температуры тела?
		/// </summary>
		public static class _Answe4
		{
			/// <summary>
			/// Нет
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// выше 37 градусов, но не вызывала озноб
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// выше 38 градусов, с ознобом
			/// </summary>
			public const int _2 = 2;
		}

		/// <summary>
		/// Укажите симптомы
		/// </summary>
		public static class _Answe5
		{
			/// <summary>
			/// Не отмечены
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// Головная боль
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// Насморк, заложенность носа
			/// </summary>
			public const int _2 = 2;

			/// <summary>
			/// Кашель
			/// </summary>
			public const int _3 = 3;

			/// <summary>
			/// Боль  в горле
			/// </summary>
			public const int _4 = 4;

			/// <summary>
			/// Боль  в грудной клетки
			/// </summary>
			public const int _5 = 5;
		}

		/// <summary>
		/// Проходили ли Вы лечение по поводу подозрении на внебольничную пневмонию?
		/// </summary>
		public static class _Answe6
		{
			/// <summary>
			/// Нет
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// Да, амбулаторно
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// Да, в стационаре
			/// </summary>
			public const int _2 = 2;
		}
		#endregion
	}

	#endregion
}
