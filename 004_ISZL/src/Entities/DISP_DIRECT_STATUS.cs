/*
 * Holds one status entry for a DISP_DIRECT, with a date, a choice-valued Status and a reference
 * back to the DISP_DIRECT. Initialize stamps a new object's date with the current local time.
 * InternalValidate keeps whatever the base reports and adds one error for Date and one for Status
 * when either is null. Accessors read typed fields from Fields by the constant names. The static
 * GetInstance pair creates or loads instances through an Apartment or BaseObject.
 */
using System;
using VCLib.Entities;
using PriteTra;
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
	public partial class DISP_DIRECT_STATUS : ISZLDataObject
	{
		#region Поля
		public const string aDispDirectStatusID = "DispDirectStatusID";
		public const string aDate = "Date";
		/// <summary>
		/// chStatus is the key of the ChoiceField that Status returns. Its codes are the _Status
		/// constants at the end of the class.
		/// </summary>
		public const string chStatus = "Status";
		#endregion
		#region Ссылки
		public const string pDispDirect = "DispDirect";
		#endregion
		#region Коллекции
		#endregion
		#region Цепочка обьекта

		#endregion
		#region Константы
		public const string ObjectDescription = "Статус";
		public const string _Entity = "ISZL.DISP_DIRECT_STATUS";
		#endregion

		#region Конструкторы

		public DISP_DIRECT_STATUS() :
			base(_Entity)
		{

		}

		/// <summary>
		/// The protected string constructor lets KernelGetObject rebuild an object under this
		/// instance's DataName.
		/// </summary>
		protected DISP_DIRECT_STATUS(string DataName) :
			base(DataName)
		{

		}

		protected DISP_DIRECT_STATUS(IObjectDescription od, Apartment apartment, object pkValue) :
            base(od, apartment, pkValue)
		{

		}

		protected DISP_DIRECT_STATUS(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{ }

		#endregion

		#region KernelGetObject
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT_STATUS(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DISP_DIRECT_STATUS(this.DataName);
		}
		#endregion

		#region Методы

		/// <summary>
		/// A null apartment routes to BaseObject, otherwise to the apartment. The result is cast to
		/// this type, which throws InvalidCastException for any other type.
		/// </summary>
		public static DISP_DIRECT_STATUS GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_DIRECT_STATUS)BaseObject.GetInstance(_Entity, isNew);
			else return (DISP_DIRECT_STATUS)apartment.GetInstance(_Entity, isNew);
		}

		public static DISP_DIRECT_STATUS GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_DIRECT_STATUS)BaseObject.GetInstance(_Entity, primaryKey);
			else return (DISP_DIRECT_STATUS)apartment.GetInstance(_Entity, primaryKey);
		}
		/// <summary>
		/// Base initialization runs first, and then Date is set to DateTime.Now. A new status
		/// therefore carries its local creation time unless a caller changes it afterwards.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();

			//Date
			Date.Value = DateTime.Now;
		}
		/// <summary>
		/// Starts from the collection the base returns and adds to it. For example, a record with
		/// both Date and Status null gains two entries, keyed by siaDate and sichStatus, and that
		/// same collection is returned.
		/// </summary>
		protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
		{
			ValidateErrorsCollection _result = base.InternalValidate(context);

			//Date
			if (Date.IsNull)
			{
				// The error is keyed by the object and the siaDate step, so it is tied to the Date
				// field.
				_result[this, siaDate] = "Введите дату!";
			}

			//Status
			if (Status.IsNull)
			{
				_result[this, sichStatus] = "Введите статус!";
			}
		
			return _result;
		}
		#endregion

		#region Поля
		public GuidField DispDirectStatusID
		{
			get
			{
				return (GuidField)(Fields[aDispDirectStatusID]);
			}
		}
		
		public DateTimeField Date
		{
			get
			{
				return (DateTimeField)(Fields[aDate]);
			}
		}
		
		public ChoiceField Status
		{
			get
			{
				return (ChoiceField)(Fields[chStatus]);
			}
		}
		#endregion

		#region Ссылки
		public DISP_DIRECT DispDirect
		{
			get
			{
				return (DISP_DIRECT)(Fields[pDispDirect].Value);
			}
			set
			{
				Fields[pDispDirect].Value = value;
			}
		}
		#endregion

		#region Коллекции
		#endregion

		#region Выражения

		public static readonly StepString siaDispDirectStatusID = new StepString(aDispDirectStatusID);
		public static readonly StepString siaDate = new StepString(aDate);
		#region Выражения ссылок
		public static readonly StepString sipDispDirect = new StepString(pDispDirect);
		#endregion Выражения ссылок
		#endregion

		#region Перечисления
		#region Проверка

		#endregion Проверка
		#region Cхема значений полей типа выбор
		/// <summary>
		/// sichStatus is declared with the choice schema, apart from the other StepStrings, yet it
		/// is the validation key that InternalValidate uses for Status.
		/// </summary>
		public static readonly StepString sichStatus = new StepString(chStatus);
		// Код - Имя - Код для печати
		#region Status
		#region Значения Status
		public static class _Status
		{
			/// <summary>
			/// Only the integer codes 0 to 4 are defined here. Nothing in this class gives their
			/// names or print codes.
			/// </summary>
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
			public const int _4 = 4;
		}
		#endregion Значения Status
		#endregion Status
		#endregion Cхема значений полей типа выбор
		#endregion Перечисления
	}
}
