/*
 * Entity ISZL.SCHEDULE_ITEM, holding a working interval (WorkBegin, WorkEnd), a TalonsCount
 * integer, and references to a VCLib.Entities.ENUMS value as DaysOfWeek and to an AMOUNT_BED. All
 * of these are stored in the inherited Fields collection. GetInstance creates, or loads by key,
 * through an Apartment or BaseObject. No Initialize override is declared, so new items carry only
 * the defaults of ISZLDataObject.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	/// <summary>Объект типа "Элемент расписания"</summary>
	[Serializable]
	public class SCHEDULE_ITEM : ISZLDataObject
	{
		/// <summary>
		/// These are keys into Fields; each must match the entity description or the property
		/// lookup fails.
		/// </summary>
		public const string 
			aScheduleItemID = "ScheduleItemID", // атрибут
			aWorkBegin = "WorkBegin", // атрибут
			aWorkEnd = "WorkEnd", // атрибут
			aTalonsCount = "TalonsCount", // атрибут
			pDaysOfWeek = "DaysOfWeek", // ссылка
			pAmountBed = "AmountBed", // ссылка
			ObjectDescription = "Элемент расписания", // тип
			_Entity = "ISZL.SCHEDULE_ITEM";

        /// <summary>
        /// The literal must equal _Entity, which the GetInstance overloads pass to the factories.
        /// </summary>
        public SCHEDULE_ITEM() : base("ISZL.SCHEDULE_ITEM") {}
        protected SCHEDULE_ITEM(string DataName) : base(DataName) {  }
		protected SCHEDULE_ITEM(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {  }
        protected SCHEDULE_ITEM(SerializationInfo info, StreamingContext context) : base(info, context) {  }
		/// <summary>
		/// Returns this concrete type, so that objects built by the base can be cast to
		/// SCHEDULE_ITEM.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new SCHEDULE_ITEM(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new SCHEDULE_ITEM(DataName);
		}
		
		#region <Поля>

		public GuidField ScheduleItemID { get { return (GuidField)Fields[aScheduleItemID]; } }
		/// <summary>
		/// WorkBegin and WorkEnd are separate DateTime fields; this class enforces no order between
		/// them.
		/// </summary>
		public DateTimeField WorkBegin { get { return (DateTimeField)Fields[aWorkBegin]; } }
		public DateTimeField WorkEnd { get { return (DateTimeField)Fields[aWorkEnd]; } }
		/// <summary>
		/// An IntField, so TalonsCount holds a whole number; no default is set in this class.
		/// </summary>
		public IntField TalonsCount { get { return (IntField)Fields[aTalonsCount]; } }
		#endregion
		#region <Дочерние списки>

		#endregion
		#region <Ссылки на объекты>

		/// <summary>
		/// Typed as the shared VCLib.Entities.ENUMS entity; the getter cast throws
		/// InvalidCastException if another type is stored.
		/// </summary>
		public VCLib.Entities.ENUMS DaysOfWeek
		{
			get { return (VCLib.Entities.ENUMS)Fields[pDaysOfWeek].Value; }
			set { Fields[pDaysOfWeek].Value = value; }
		}
		public AMOUNT_BED AmountBed
		{
			get { return (AMOUNT_BED)Fields[pAmountBed].Value; }
			set { Fields[pAmountBed].Value = value; }
		}

		#endregion
		#region GetInstance

		/// <summary>Создает новый экземпляр объекта</summary>
		public static SCHEDULE_ITEM GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment uses the static BaseObject factory; the result is cast directly to
			// SCHEDULE_ITEM.
			if (apartment == null)
				return (SCHEDULE_ITEM)BaseObject.GetInstance(_Entity, isNew);
			return (SCHEDULE_ITEM)apartment.GetInstance(_Entity, isNew); 
		}
		/// <summary>Загружает объект по значению первичного ключа</summary>
		public static SCHEDULE_ITEM GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (SCHEDULE_ITEM)BaseObject.GetInstance(_Entity, primaryKey);
			return (SCHEDULE_ITEM)apartment.GetInstance(_Entity, primaryKey); 
		}

		#endregion
		#region Поиск атрибутов

		/// <summary>
		/// Path steps with the same text as the name constants, for expression queries.
		/// </summary>
		public static readonly StepString
			siaScheduleItemID = new StepString("ScheduleItemID"), // атрибут
			siaWorkBegin = new StepString("WorkBegin"), // атрибут
			siaWorkEnd = new StepString("WorkEnd"), // атрибут
			siaTalonsCount = new StepString("TalonsCount"), // атрибут
			sipDaysOfWeek = new StepString("DaysOfWeek"), // ссылка
			sipAmountBed = new StepString("AmountBed"); // ссылка
        #endregion
    }
}
