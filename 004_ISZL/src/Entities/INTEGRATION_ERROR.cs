/*
 * Typed wrapper over the entity ISZL.INTEGRATION_ERROR. Each field property looks up an entry in
 * the inherited Fields collection by one of the name constants and casts it to its field type, and
 * IntegrationMessageLog reads and writes a reference to an INTEGRATION_MESSAGE_LOG. Instances come
 * from the static GetInstance overloads, which go through the given Apartment or, when none is
 * passed, through BaseObject. The KernelGetObject overrides let that machinery build this concrete
 * type. Initialize gives Code and ErrorType the value 0 after the base defaults are applied.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	/// <summary>Объект типа "Ошибка интеграции"</summary>
	[Serializable]
	public partial class INTEGRATION_ERROR : ISZLDataObject
	{
		/// <summary>
		/// These are keys into Fields, so each must match an attribute name in the entity
		/// description, or the lookup in the matching property fails. _Entity is the type name
		/// given to GetInstance and DataType.
		/// </summary>
		public const string 
			aIntegrationErrorID = "IntegrationErrorID", // атрибут
			aCode = "Code", // атрибут
			aErrorDescription = "ErrorDescription", // атрибут
			aCallStack = "CallStack", // атрибут
			chErrorType = "ErrorType", // выбор
			pIntegrationMessageLog = "IntegrationMessageLog", // ссылка
			ObjectDescription = "Ошибка интеграции", // тип
			_Entity = "ISZL.INTEGRATION_ERROR";
		public static readonly DataType DataType = new DataType(_Entity);

        /// <summary>
        /// Hard-codes the same string as _Entity; the two must stay equal or the object and its
        /// factory calls name different entities.
        /// </summary>
        public INTEGRATION_ERROR() : base("ISZL.INTEGRATION_ERROR") {}
        protected INTEGRATION_ERROR(string DataName) : base(DataName) {  }
		protected INTEGRATION_ERROR(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {  }
        protected INTEGRATION_ERROR(SerializationInfo info, StreamingContext context) : base(info, context) {  }
		/// <summary>
		/// Returns this concrete type so that objects the base builds from a description, apartment
		/// and key can be cast to INTEGRATION_ERROR by GetInstance.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new INTEGRATION_ERROR(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new INTEGRATION_ERROR(DataName);
		}
		
		#region <Поля>

		public GuidField IntegrationErrorID { get { return (GuidField)Fields[aIntegrationErrorID]; } }
		public IntField Code { get { return (IntField)Fields[aCode]; } }
		public StringField ErrorDescription { get { return (StringField)Fields[aErrorDescription]; } }
		public StringField CallStack { get { return (StringField)Fields[aCallStack]; } }
		public ChoiceField ErrorType
		{ 
			get { return (ChoiceField)Fields[chErrorType]; }
		}
		#endregion
		#region <Дочерние списки>

		#endregion
		#region <Ссылки на объекты>

		public INTEGRATION_MESSAGE_LOG IntegrationMessageLog
		{
			get { return (INTEGRATION_MESSAGE_LOG)Fields[pIntegrationMessageLog].Value; }
			set { Fields[pIntegrationMessageLog].Value = value; }
		}

		#endregion
		#region GetInstance

		/// <summary>Создает новый экземпляр объекта</summary>
		public static INTEGRATION_ERROR GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to the static BaseObject factory. The direct cast throws
			// InvalidCastException if the returned object is not an INTEGRATION_ERROR.
			if (apartment == null)
				return (INTEGRATION_ERROR)BaseObject.GetInstance(_Entity, isNew);
			return (INTEGRATION_ERROR)apartment.GetInstance(_Entity, isNew); 
		}
		/// <summary>Загружает объект по значению первичного ключа</summary>
		public static INTEGRATION_ERROR GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Same routing as the overload above, but loads by key instead of creating; if the
			// factory returns null, the cast passes the null through.
			if (apartment == null)
				return (INTEGRATION_ERROR)BaseObject.GetInstance(_Entity, primaryKey);
			return (INTEGRATION_ERROR)apartment.GetInstance(_Entity, primaryKey); 
		}

		#endregion
		#region Поиск атрибутов

		/// <summary>
		/// Path steps with the same text as the name constants, used to build
		/// PriteTra.Expression.Path queries like the one in
		/// INTEGRATION_MESSAGE_LOG.GetRequiredAttributes.
		/// </summary>
		public static readonly StepString
			siaIntegrationErrorID = new StepString("IntegrationErrorID"), // атрибут
			siaCode = new StepString("Code"), // атрибут
			siaErrorDescription = new StepString("ErrorDescription"), // атрибут
			siaCallStack = new StepString("CallStack"), // атрибут
			sichErrorType = new StepString("ErrorType"), // выбор
			sipIntegrationMessageLog = new StepString("IntegrationMessageLog"); // ссылка

		#endregion

		#region Инициализация

		protected override void Initialize()
		{
			base.Initialize();

            // These values are set after base.Initialize, so they win over any default the base
            // assigns. The 0 stored in ErrorType equals _ErrorType._0.
            this.Code.Value = 0;
            this.ErrorType.Value = 0;
		}
        #endregion
        #region <Package Types>

        /// <summary>
        /// Named values for the ErrorType choice.
        /// </summary>
        public static class _ErrorType
        {
            public const int
                _0 = 0,
                _1 = 1;
        }

        #endregion
    }
}
