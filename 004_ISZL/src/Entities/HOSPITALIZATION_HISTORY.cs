/*
 * Defines the data object for the hospitalization change-history entity, whose values live in the
 * inherited Fields collection keyed by the string constants. Typed properties cast those entries
 * to their field types, while ChangeType and Changeset read and write the raw Value with a cast.
 * Callers get instances through the static GetInstance overloads, which resolve the entity code
 * either globally or through a given apartment. The KernelGetObject overrides create new objects
 * of this exact class, and the sort indicators wrap the same field names for expressions.
 */
using System;
using System.Runtime.Serialization;
using VCLib.Entities;
using VCLib.SDProcessing;

namespace ISZL.Entities
{
	/// <summary>
	/// Госпитализация - история изменений
	/// </summary>
	[Serializable]
	public class HOSPITALIZATION_HISTORY : ISZLDataObject 
	{
        #region Constants

        /// <summary>
        /// История обработки
        /// </summary>
        public const string aHistoryID = "HistoryID";
        /// <summary>
        /// События страхования
        /// </summary>
        public const string aHospitalizationID = "HospitalizationID";
        /// <summary>
        /// Результат обработки
        /// </summary>
        public const string aProcessingResult = "ProcessingResult";
        /// <summary>
        /// Статус обработки
        /// </summary>
        public const string chProcessingStatus = "ProcessingStatus";
        /// <summary>
        /// Тип изменения
        /// </summary>
        public const string pChangeType = "ChangeType";
        /// <summary>
        /// Изменения
        /// </summary>
        public const string pChangeset = "Changeset";
        /// <summary>
        /// Наименование сущности для терминов в Platform Forte
        /// </summary>
        public const string ObjectDescription = "Госпитализация - история изменений";
        /// <summary>
        /// Код сущности
        /// </summary>
        public const string _Entity = "ISZL.HOSPITALIZATION_HISTORY";

        #endregion


		#region Constructors
		/// <summary>
		/// Passes the entity code as a literal, so keep it equal to _Entity or direct construction
		/// and GetInstance lookups will use different data names.
		/// </summary>
		public HOSPITALIZATION_HISTORY():base("ISZL.HOSPITALIZATION_HISTORY")
		{
		}

		protected HOSPITALIZATION_HISTORY(string DataName) : base(DataName)
		{
		}

		protected HOSPITALIZATION_HISTORY(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected HOSPITALIZATION_HISTORY(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Factory override that returns this derived class, so objects built from a description,
		/// apartment and key are not plain base objects.
		/// </summary>
		protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
		{
			// Uses the protected constructor, which forwards all three arguments unchanged to the
			// base.
			return new HOSPITALIZATION_HISTORY(od, apartment, pkValue);
		}

		protected override PriteTra.Common.BaseObject KernelGetObject()
		{
			// Reuses the current DataName rather than the literal, so an object created under
			// another data name produces copies under that same name.
			return new HOSPITALIZATION_HISTORY(DataName);
		}
		#endregion


				#region Properties

		#region Fields
		/// <summary>
		/// История обработки (HistoryID)
		/// </summary>
		public PriteTra.Common.Fields.IntField HistoryID
		{
			// The cast throws InvalidCastException if the field registered under this name is not
			// an IntField.
			get{return (PriteTra.Common.Fields.IntField)Fields[aHistoryID];}
		}
		/// <summary>
		/// События страхования (HospitalizationID)
		/// </summary>
		public PriteTra.Common.Fields.GuidField HospitalizationID
		{
			get{return (PriteTra.Common.Fields.GuidField)Fields[aHospitalizationID];}
		}
		/// <summary>
        /// Результат обработки (ProcessingResult)
        /// </summary>
        public PriteTra.Common.Fields.StringField ProcessingResult
        {
            get{return (PriteTra.Common.Fields.StringField)Fields[aProcessingResult];}
        }
		/// <summary>
        /// Статус обработки (ProcessingStatus)
        /// </summary>
        public PriteTra.Common.Fields.ChoiceField ProcessingStatus
        {
            // Its values are the integer constants in _ProcessingStatus.
            get{return (PriteTra.Common.Fields.ChoiceField)Fields[chProcessingStatus];}
        }
		#endregion


		#region Parameters
        /// <summary>
        /// Тип изменения (ChangeType)
        /// </summary>
        public ENUMS ChangeType
        {
            // The value is cast on every read, so a stored value of another type throws
            // InvalidCastException here rather than when it was assigned.
            get { return (ENUMS)Fields[pChangeType].Value; }
            // Stores the value as given, with no conversion or validation.
            set { Fields[pChangeType].Value = value; }
        }
        /// <summary>
        /// Изменения (Changeset)
        /// </summary>
        public CHANGESET Changeset
        {
            // Same cast-on-read rule as ChangeType, applied to a CHANGESET.
            get { return (CHANGESET)Fields[pChangeset].Value; }
            set { Fields[pChangeset].Value = value; }
        }


		#endregion




		#endregion

		/// <summary>
		/// Overload resolution picks this method for a bool argument, so GetInstance(true) creates
		/// or fetches by the new flag, while GetInstance(42) binds to the primary-key overload.
		/// </summary>
		public static HOSPITALIZATION_HISTORY GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			// A null apartment means the inherited static lookup is used; otherwise the
			// apartment's own lookup is used. In both cases the result is cast to this class.
			return apartment == null ? (HOSPITALIZATION_HISTORY)GetInstance(_Entity, isNew) : (HOSPITALIZATION_HISTORY)apartment.GetInstance(_Entity, isNew); 
		}
		
		public static HOSPITALIZATION_HISTORY GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
		 	// Looks up by primary key with the same apartment rule. The cast throws if _Entity
		 	// resolves to an object of another type.
		 	return apartment == null ? (HOSPITALIZATION_HISTORY)GetInstance(_Entity, primaryKey) : (HOSPITALIZATION_HISTORY)apartment.GetInstance(_Entity, primaryKey);
		}

		#region Sort indicators
		
		/// <summary>
        /// История обработки (HistoryID)
        /// </summary>
        public static readonly PriteTra.Expression.StepString siaHistoryID = new PriteTra.Expression.StepString(aHistoryID);
		/// <summary>
        /// События страхования (HospitalizationID)
        /// </summary>
        public static readonly PriteTra.Expression.StepString siaHospitalizationID = new PriteTra.Expression.StepString(aHospitalizationID);
        /// <summary>
        /// Результат обработки (ProcessingResult)
        /// </summary>
        public static readonly PriteTra.Expression.StepString siaProcessingResult = new PriteTra.Expression.StepString(aProcessingResult);
        /// <summary>
        /// Статус обработки (ProcessingStatus)
        /// </summary>
        public static readonly PriteTra.Expression.StepString sichProcessingStatus = new PriteTra.Expression.StepString(chProcessingStatus);
        /// <summary>
        /// Тип изменения (ChangeType)
        /// </summary>
        public static readonly PriteTra.Expression.StepString sipChangeType = new PriteTra.Expression.StepString(pChangeType);
        /// <summary>
        /// Изменения (Changeset)
        /// </summary>
        public static readonly PriteTra.Expression.StepString sipChangeset = new PriteTra.Expression.StepString(pChangeset);

		#endregion

		#region Choice lists values
		/// <summary>
		/// Holds the allowed integer codes for ProcessingStatus; only 0 and 1 are defined here.
		/// </summary>
		public static class _ProcessingStatus
		{
			public const int _0 = 0;
			public const int _1 = 1;
		}
		
		#endregion
	}
}
