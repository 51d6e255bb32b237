using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.DomainEventService;
using PriteTra.Expression;
using PriteTra.GDE;
using PriteTra.TaskService;
using PriteTra.WorkFlow;


namespace ISZL.Entities
{
	#region Entity 

	// <summary>
	/// <para>Entity: ONK_ACCOMPANYING_DISEASES</para>
	/// <para>Sопутствующие заболевания.</para>
	/// </summary>
	[System.Serializable]
	public partial class ONK_ACCOMPANYING_DISEASES : ISZLDataObject
	{
		#region Members

		/// <summary>
		/// Идентификатор
		/// </summary>
		public const string aOnkAccompanyingDiseasesID = "OnkAccompanyingDiseasesID"; //Обязательно для ключевого поля
		/// <summary>
		/// MKБ10 (код)
		/// </summary>
		public const string aDS = "DS";
		/// <summary>
		/// Диагноз (полный)
		/// </summary>
		public const string aDiagnosis = "Diagnosis";
		/// <summary>
		/// Выявлено при диспансерном наблюдении
		/// </summary>
		public const string chDN = "DN";
		/// <summary>
		/// Случай лечения ONK_TREATMEN_CASE
		/// </summary>
		public const string pOnkTreatmenCase = "OnkTreatmenCase";

		#endregion

		#region Events

		#endregion

		#region Static Methods/Properties

		/// <summary>
		/// Описание сущности
		/// </summary>
		public new const string ObjectDescription = "Сопутствующие заболевания";

		/// <summary>
		/// Имя сущности
		/// </summary>
		public const string _Entity = "ISZL." + nameof(ONK_ACCOMPANYING_DISEASES);

		#endregion

		#region Constructors

		/// <summary>
		/// Открытие пустого экземпляра
		/// </summary>
		public ONK_ACCOMPANYING_DISEASES() : base(_Entity) { }

		/// <summary>
		/// Used by KernelGetObject() to make a blank copy under the same data name.
		/// </summary>
		protected ONK_ACCOMPANYING_DISEASES(string DataName) : base(DataName) { }

		/// <summary>
		/// Framework constructor for creating an instance by description, apartment and primary
		/// key.
		/// </summary>
		protected ONK_ACCOMPANYING_DISEASES(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		/// <summary>
		/// Deserialization constructor required by [Serializable]. Removing it breaks restoring
		/// serialized instances.
		/// </summary>
		protected ONK_ACCOMPANYING_DISEASES(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		#region KernelGetObject

		/// <summary>
		/// Factory overrides that let the base class create instances of this exact type instead of
		/// a bare ISZLDataObject.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) =>
			new ONK_ACCOMPANYING_DISEASES(od, apartment, pkValue);

		protected override BaseObject KernelGetObject() => new ONK_ACCOMPANYING_DISEASES(DataName);

		#endregion

		#region Getting instance

		/// <summary>
		/// Идентификатор
		/// </summary>
		public GuidField OnkAccompanyingDiseasesID => (GuidField)Fields[aOnkAccompanyingDiseasesID];

		/// <summary>
		/// MKБ10 (код)
		/// </summary>
		public StringField DS => (StringField)Fields[aDS];

		/// <summary>
		/// Диагноз (полный)
		/// </summary>
		public StringField Diagnosis => (StringField)Fields[aDiagnosis];

		/// <summary>
		/// Выявлено при диспансерном наблюдении
		/// </summary>
		public ChoiceField DN => (ChoiceField)Fields[chDN];

		/// <summary>
		/// Случай лечения ONK_TREATMEN_CASE
		/// </summary>
		public ONK_TREATMEN_CASE OnkTreatmenCase
		{
			// The stored value must be an ONK_TREATMEN_CASE or null, otherwise the cast throws.
			get => (ONK_TREATMEN_CASE)Fields[pOnkTreatmenCase].Value;
			set => Fields[pOnkTreatmenCase].Value = value;
		}

		/// <summary>
		/// Возвращает или создает экземпляр объекта ONK_ACCOMPANYING_DISEASES
		/// </summary>
		/// <param name="isNew">При true создает новый экземпляр. При false создает и загружает данные из бд по умолчанию.</param>
		/// <param name="apartment">Подразделение в котором создается экземпляр. При NULL создается экземпляр как ServerApartment или как ClientApartment</param>
		public static ONK_ACCOMPANYING_DISEASES GetInstance(bool isNew = true, Apartment apartment = null)
		=> apartment is null
				? (ONK_ACCOMPANYING_DISEASES)BaseObject.GetInstance(_Entity, isNew)
				: (ONK_ACCOMPANYING_DISEASES)apartment.GetInstance(_Entity, isNew);

		/// <summary>
		/// Создает экземпляр объекта ONK_ACCOMPANYING_DISEASES
		/// </summary>
		public static ONK_ACCOMPANYING_DISEASES GetInstance(object primaryKey, Apartment apartment = null)
		=> apartment is null
				? (ONK_ACCOMPANYING_DISEASES)BaseObject.GetInstance(_Entity, primaryKey)
				: (ONK_ACCOMPANYING_DISEASES)apartment.GetInstance(_Entity, primaryKey);

		#endregion

		#region StepObjects

		/// <summary>
		/// <para>StepObject на Идентификатор</para>
		/// <para><see cref="ONK_ACCOMPANYING_DISEASES.aOnkAccompanyingDiseasesID"/></para>
		/// </summary>
		public static readonly StepString siaOnkAccompanyingDiseasesID = new StepString(aOnkAccompanyingDiseasesID);

		/// <summary>
		/// <para>StepObject на MKБ10 (код)</para>
		/// <para><see cref="ONK_ACCOMPANYING_DISEASES.aDS"/></para>
		/// </summary>
		public static readonly StepString siaDS = new StepString(aDS);

		/// <summary>
		/// <para>StepObject на Диагноз (полный)</para>
		/// <para><see cref="ONK_ACCOMPANYING_DISEASES.aDiagnosis"/></para>
		/// </summary>
		public static readonly StepString siaDiagnosis = new StepString(aDiagnosis);

		/// <summary>
		/// <para>StepObject на Выявлено при диспансерном наблюдении</para>
		/// <para><see cref="ONK_ACCOMPANYING_DISEASES.chDN"/></para>
		/// </summary>
		public static readonly StepString sichDN = new StepString(chDN);

		/// <summary>
		/// <para>StepObject на Случай лечения ONK_TREATMEN_CASE</para>
		/// <para><see cref="ONK_ACCOMPANYING_DISEASES.pOnkTreatmenCase"/></para>
		/// </summary>
		public static readonly StepString sipOnkTreatmenCase = new StepString(pOnkTreatmenCase);

		#endregion

		#region Choices

		#region DN

		/// <summary>
		/// Codes stored in the DN choice field. They are stored as these exact integers, so the
		/// gaps at 3 and 5 are part of the code set and must not be renumbered.
		/// </summary>
		public static class _DN
		{
			/// <summary>
			/// Впервые установленное заболевание (состояние)
			/// </summary>
			public const int _1 = 1;
			/// <summary>
			/// Диспансерное наблюдение установлено ранее
			/// </summary>
			public const int _2 = 2;
			/// <summary>
			/// Взят на диспансерное наблюдение - диагноз установлен в данном случае
			/// </summary>
			public const int _4 = 4;
			/// <summary>
			/// Состоит  на диспансерном наблюдении
			/// </summary>
			public const int _6 = 6;
		}

		#endregion

		#endregion
	}
	#endregion
}
