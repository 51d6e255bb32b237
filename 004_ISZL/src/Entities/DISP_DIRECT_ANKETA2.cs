using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	#region BLToolkit entity C#-- Entity Model generated at 07.12.2020 15:53:52
	
	/// <summary>
	/// Анкета прошедших диспансеризацию
	/// Код: [DISP_DIRECT_ANKETA2]
	/// </summary>
	[Serializable]
	public partial class DISP_DIRECT_ANKETA2 : DISP_DIRECT_QUESTIONING
	{
		#region PredefinedMetadata
		#region Choices
		/// <summary>
		/// Кашляли ли Вы накануне диспансеризации? (Выбор)
		/// Код: [Answer1]
		/// </summary>
		public const string chAnswer1 = "Answer1";
		
		/// <summary>
		/// Проходили ли Вы лечение по поводу внебольничной пневмонии? (Выбор)
		/// Код: [Answer21]
		/// </summary>
		public const string chAnswer21 = "Answer21";
		
		/// <summary>
		/// Отмечали ли Вы повышение темературы тела? (Выбор)
		/// Код: [Answer31]
		/// </summary>
		public const string chAnswer31 = "Answer31";
		
		/// <summary>
		/// Укажите симптомы (Выбор)
		/// Код: [Answer32]
		/// </summary>
		public const string chAnswer32 = "Answer32";
		
		/// <summary>
		/// Результат ОТ или ПЦР тестирования на вирус SARS-CoV-2 (Выбор)
		/// Код: [Answer33]
		/// </summary>
		public const string chAnswer33 = "Answer33";
		#endregion
		#endregion

		/// <summary>Описание Entity</summary>
		public const string ObjectDescription = "Анкета прошедших диспансеризацию";

		/// <summary>Имя Entity</summary>
		public const string _Entity = "ISZL.DISP_DIRECT_ANKETA2";
		
		/// <summary>
		/// The literal must equal _Entity, or instances bind to another entity name.
		/// </summary>
		public DISP_DIRECT_ANKETA2(): base("ISZL.DISP_DIRECT_ANKETA2") 
		{}
		
		protected DISP_DIRECT_ANKETA2(string DataName) : base(DataName) { }
		
		protected DISP_DIRECT_ANKETA2(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		
#region BLToolkit/Remotinge generated code
		/// <summary>
		/// Deserialization constructor for the [Serializable] contract.
		/// </summary>
		protected DISP_DIRECT_ANKETA2(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Must return DISP_DIRECT_ANKETA2 so GetInstance can cast to it.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT_ANKETA2(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject() 
		{
			return new DISP_DIRECT_ANKETA2(DataName);
		}
#endregion
		
		/// <summary>
		/// Кашляли ли Вы накануне диспансеризации? (Выбор)
		/// Код: [Answer1]
		/// </summary>
		public ChoiceField Answer1
		{
			// The stored integers are the codes in _Answer1. The same pattern holds for the other
			// answers.
			get { return (ChoiceField)Fields[chAnswer1]; }
		}
		
		/// <summary>
		/// Проходили ли Вы лечение по поводу внебольничной пневмонии? (Выбор)
		/// Код: [Answer21]
		/// </summary>
		public ChoiceField Answer21
		{
			get { return (ChoiceField)Fields[chAnswer21]; }
		}
		
		/// <summary>
		/// Отмечали ли Вы повышение темературы тела? (Выбор)
		/// Код: [Answer31]
		/// </summary>
		public ChoiceField Answer31
		{
			get { return (ChoiceField)Fields[chAnswer31]; }
		}
		
		/// <summary>
		/// Укажите симптомы (Выбор)
		/// Код: [Answer32]
		/// </summary>
		public ChoiceField Answer32
		{
			get { return (ChoiceField)Fields[chAnswer32]; }
		}
		
		/// <summary>
		/// Результат ОТ или ПЦР тестирования на вирус SARS-CoV-2 (Выбор)
		/// Код: [Answer33]
		/// </summary>
		public ChoiceField Answer33
		{
			// In _Answer33, 0 means positive, 1 negative and 2 not tested. Code 0 therefore is not
			// "no" here, unlike in the other questions.
			get { return (ChoiceField)Fields[chAnswer33]; }
		}
		
		#region BLToolkit/Remotinge generated code
		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static DISP_DIRECT_ANKETA2 GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment uses the static lookup. Otherwise the instance comes from the given
			// apartment.
			if (apartment == null)
				return (DISP_DIRECT_ANKETA2)GetInstance(_Entity, isNew);
			else
				return (DISP_DIRECT_ANKETA2)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static DISP_DIRECT_ANKETA2 GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_DIRECT_ANKETA2)GetInstance(_Entity, primaryKey);
			else
				return (DISP_DIRECT_ANKETA2)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		
		#region distinct Cashed steps

		/// <summary>
		/// Cached path steps, one for each questionnaire choice.
		/// </summary>
		public static readonly StepString sichAnswer1 = new StepString(chAnswer1);

		public static readonly StepString sichAnswer21 = new StepString(chAnswer21);

		public static readonly StepString sichAnswer31 = new StepString(chAnswer31);

		public static readonly StepString sichAnswer32 = new StepString(chAnswer32);

		/// <summary>
		/// The codes below are persisted values and must keep their numbers.
		/// </summary>
		public static readonly StepString sichAnswer33 = new StepString(chAnswer33);
		#endregion

		#region IDs
		/// <summary>
		/// Кашляли ли Вы накануне диспансеризации?
		/// </summary>
		public static class _Answer1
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
		/// Проходили ли Вы лечение по поводу внебольничной пневмонии?
		/// </summary>
		public static class _Answer21
		{
			/// <summary>
			/// Нет
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// Да, амбулаторно
			/// </summary>
			public const int _1 = 1;
		}

		/// <summary>
		/// Отмечали ли Вы повышение темературы тела?
		/// </summary>
		public static class _Answer31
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
		/// Укажите симптомы
		/// </summary>
		public static class _Answer32
		{
			/// <summary>
			/// Как у простуды
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// Повышение температуры с ознобом
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// Снижение обоняния, вкуса, отдышка
			/// </summary>
			public const int _2 = 2;
		}

		/// <summary>
		/// Результат ОТ или ПЦР тестирования на вирус SARS-CoV-2
		/// </summary>
		public static class _Answer33
		{
			/// <summary>
			/// Положительный
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// Отрицательный
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// Исследование не проводилось
			/// </summary>
			public const int _2 = 2;
		}
		#endregion
	}

	#endregion
}
