using System;
using PriteTra.Common;
using GInt.Entities;
using PriteTra.Description;
using PriteTra.Expression;
using VCLib.Entities;

namespace ISZL.Entities
{
	/// <summary>
	/// Направление на госпитализацию - история изменений
	/// </summary>
	[Serializable]
	public class HOSPITALIZATION_REFERRAL_HISTORY : ISZLDataObject
	{
		/// <summary>
		/// Идентификатор
		/// </summary>
		public const string aHistoryID = "HistoryID";

		/// <summary>
		/// Направление на госпитализацию
		/// </summary>
		public const string aHospitalizationReferralID = "HospitalizationReferralID";

		/// <summary>
		/// Результат обработки
		/// </summary>
		public const string aProcessingResult = "ProcessingResult";

		/// <summary>
		/// Статус обработки направления
		/// </summary>
		public const string chProcessingStatus = "ProcessingStatus";

		/// <summary>
		/// Code of ChangeType
		/// </summary>
		public const string pChangeType = "ChangeType";

		/// <summary>
		/// JSON объект с историей изменений
		/// </summary>
		public const string pChangeset = "Changeset";

		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Направление на госпитализацию - история изменений";

		/// <summary>
		/// Имя объекта в конфигурации
		/// </summary>
		public const string _Entity = "ISZL.HOSPITALIZATION_REFERRAL_HISTORY";

		/// <summary>
		/// Конструктор
		/// </summary>
		public HOSPITALIZATION_REFERRAL_HISTORY()
			: base("ISZL.HOSPITALIZATION_REFERRAL_HISTORY")
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		protected HOSPITALIZATION_REFERRAL_HISTORY(string DataName)
			: base(DataName)
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		protected HOSPITALIZATION_REFERRAL_HISTORY(IObjectDescription od, Apartment apartment, Object pkValue)
			: base(od, apartment, pkValue)
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>        
		protected HOSPITALIZATION_REFERRAL_HISTORY(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Framework hook for building an instance bound to a description, apartment and key; it
		/// must return this exact type, or the casts in GetInstance fail at run time.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, Object pkValue)
		{
			return new HOSPITALIZATION_REFERRAL_HISTORY(od, apartment, pkValue);
		}

		/// <summary>
		/// Copies only the configured data name, so a subclass with another configuration name
		/// keeps it when the framework makes a fresh object.
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			return new HOSPITALIZATION_REFERRAL_HISTORY(this.DataName);
		}

		/// <summary>
		/// Идентификатор
		/// </summary>
        public PriteTra.Common.Fields.IntField HistoryID { get { return (PriteTra.Common.Fields.IntField)this.Fields[aHistoryID]; } }

		/// <summary>
		/// Направление на госпитализацию
		/// </summary>
        public PriteTra.Common.Fields.GuidField HospitalizationReferralID { get { return (PriteTra.Common.Fields.GuidField)this.Fields[aHospitalizationReferralID]; } }

		/// <summary>
		/// Результат обработки
		/// </summary>
        public PriteTra.Common.Fields.StringField ProcessingResult { get { return (PriteTra.Common.Fields.StringField)this.Fields[aProcessingResult]; } }

		/// <summary>
		/// Статус обработки направления
		/// </summary>
        public PriteTra.Common.Fields.ChoiceField ProcessingStatus { get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chProcessingStatus]; } }
		/// <summary>
		/// Code of ChangeType
		/// </summary>
		public ENUMS ChangeType
		{
			// Stored as the raw value of the ChangeType field; the getter casts straight back, so
			// storing anything other than ENUMS makes the getter throw.
			set { Fields[pChangeType].Value = value; }
			get { return (ENUMS)Fields[pChangeType].Value; }
		}
		/// <summary>
		/// JSON объект с историей изменений
		/// </summary>
		public CHANGESET Changeset
		{
			// Setter and getter both go through the Changeset field; the cast in the getter
			// requires that only CHANGESET values (or null) are stored there.
			set { Fields[pChangeset].Value = value; }
			get { return (CHANGESET)Fields[pChangeset].Value; }
		}

		/// <summary>
		/// Without an apartment the object comes from the global BaseObject factory, otherwise from
		/// the given apartment, so objects meant to be saved together must share one apartment.
		/// </summary>
		public static HOSPITALIZATION_REFERRAL_HISTORY GetInstance(bool isNew = true, Apartment apartment = null)
        {
			if (apartment == null)
				return (HOSPITALIZATION_REFERRAL_HISTORY)BaseObject.GetInstance(HOSPITALIZATION_REFERRAL_HISTORY._Entity, isNew);
            else
				return (HOSPITALIZATION_REFERRAL_HISTORY)apartment.GetInstance(HOSPITALIZATION_REFERRAL_HISTORY._Entity, isNew);
        }

		/// <summary>
		/// Loads by primary key the same way; the cast assumes the configured entity maps to this
		/// class.
		/// </summary>
		public static HOSPITALIZATION_REFERRAL_HISTORY GetInstance(object primaryKey, Apartment apartment = null)
        {
			if (apartment == null)
				return (HOSPITALIZATION_REFERRAL_HISTORY)BaseObject.GetInstance(HOSPITALIZATION_REFERRAL_HISTORY._Entity, primaryKey);
            else
				return (HOSPITALIZATION_REFERRAL_HISTORY)apartment.GetInstance(HOSPITALIZATION_REFERRAL_HISTORY._Entity, primaryKey);
        }

		/// <summary>
		/// Иденификатор
		/// </summary>
		public static readonly StepString siaHistoryID = new StepString(aHistoryID);

		/// <summary>
		/// Направление на госпитализацию
		/// </summary>
		public static readonly StepString siaHospitalizationReferralID = new StepString(aHospitalizationReferralID);

		/// <summary>
		/// Результат обработки
		/// </summary>
		public static readonly StepString siaProcessingResult = new StepString(aProcessingResult);

		/// <summary>
		/// Статус обработки направления
		/// </summary>
		public static readonly StepString sichProcessingStatus = new StepString(chProcessingStatus);

		/// <summary>
		/// Code of ChangeType
		/// </summary>
		public static readonly StepString sipChangeType = new StepString(pChangeType);

		/// <summary>
		/// JSON объект с историей изменений
		/// </summary>
		public static readonly StepString sipChangeset = new StepString(pChangeset);



		/// <summary>
		/// Codes for the ProcessingStatus choice field: 0 is automatic processing, 1 is processing
		/// by an operator.
		/// </summary>
		public static class _ProcessingStatus
		{
			public const int _0 = 0; // Автоматически обработано
			public const int _1 = 1; // Обработано оператором
		}
	}
}
