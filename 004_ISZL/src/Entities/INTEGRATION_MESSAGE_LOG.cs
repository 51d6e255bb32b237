/*
 * Base log record for the entity ISZL.INTEGRATION_MESSAGE_LOG. It holds message identifiers,
 * timestamps, a MessageState choice and an IntegrationErrors child list, all read through the
 * inherited Fields collection. INTEGRATION_FOLDER_LOG and INTEGRATION_RABBIT_LOG derive from it
 * through the protected string constructor. As IProvideMoInfo it exposes MCOD by following a path
 * that views the log as an INTEGRATION_RABBIT_LOG and reads CODE_MO from its InputMessage, and
 * GetRequiredAttributes asks for that same path when the context is a MoInfoContext. Initialize
 * stamps LoggedAt and sets MessageState to 0.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	/// <summary>Объект типа "Лог сообщений интеграции"</summary>
	[Serializable]
	public partial class INTEGRATION_MESSAGE_LOG : ISZLDataObject, IProvideMoInfo
    {
		/// <summary>
		/// These are keys into Fields; the trailing remarks mark plain attributes (a), the choice
		/// (ch), and IntegrationErrors (c). Each key must match the entity description or the
		/// property lookup fails.
		/// </summary>
		public const string 
			aIntegrationMessageLogID = "IntegrationMessageLogID", // атрибут
			aLoggedAt = "LoggedAt", // атрибут
			aInputMessageID = "InputMessageID", // атрибут
			aOutputMessageID = "OutputMessageID", // атрибут
			aUpdateDate = "UpdateDate", // атрибут
            aPackageType = "PackageType", // атрибут
            aLoadingStart = "LoadingStart", // атрибут
            aLoadingEnd = "LoadingEnd", // атрибут
			chMessageState = "MessageState", // выбор
			cIntegrationErrors = "IntegrationErrors", // ссылка
			ObjectDescription = "Лог сообщений интеграции", // тип
			_Entity = "ISZL.INTEGRATION_MESSAGE_LOG";

        public INTEGRATION_MESSAGE_LOG() : base("ISZL.INTEGRATION_MESSAGE_LOG") {}
        /// <summary>
        /// Lets INTEGRATION_FOLDER_LOG and INTEGRATION_RABBIT_LOG build this log under their own
        /// entity names.
        /// </summary>
        protected INTEGRATION_MESSAGE_LOG(string DataName) : base(DataName) {  }
		protected INTEGRATION_MESSAGE_LOG(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {  }
        protected INTEGRATION_MESSAGE_LOG(SerializationInfo info, StreamingContext context) : base(info, context) {  }
		/// <summary>
		/// Subclasses must override this too; otherwise objects built through it come back as
		/// INTEGRATION_MESSAGE_LOG.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new INTEGRATION_MESSAGE_LOG(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new INTEGRATION_MESSAGE_LOG(DataName);
		}
		
		#region <Поля>

		public GuidField IntegrationMessageLogID { get { return (GuidField)Fields[aIntegrationMessageLogID]; } }
		public DateTimeField LoggedAt { get { return (DateTimeField)Fields[aLoggedAt]; } }
		public GuidField InputMessageID { get { return (GuidField)Fields[aInputMessageID]; } }
		public GuidField OutputMessageID { get { return (GuidField)Fields[aOutputMessageID]; } }
		public DateTimeField UpdateDate { get { return (DateTimeField)Fields[aUpdateDate]; } }
        public DateTimeField LoadingStart { get { return (DateTimeField)Fields[aLoadingStart]; } }
        public DateTimeField LoadingEnd { get { return (DateTimeField)Fields[aLoadingEnd]; } }
		public ChoiceField MessageState
		{ 
			get { return (ChoiceField)Fields[chMessageState]; }
		}
		#endregion
		#region <Дочерние списки>

        /// <summary>
        /// The cast throws InvalidCastException if the entry under IntegrationErrors is not a
        /// ChildList.
        /// </summary>
        public ChildList IntegrationErrors { get { return (ChildList)Fields[cIntegrationErrors]; } }
		#endregion
		#region <Ссылки на объекты>

		#endregion
		#region GetInstance

		/// <summary>Создает новый экземпляр объекта</summary>
		public static INTEGRATION_MESSAGE_LOG GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to the static BaseObject factory.
			if (apartment == null)
				return (INTEGRATION_MESSAGE_LOG)BaseObject.GetInstance(_Entity, isNew);
			return (INTEGRATION_MESSAGE_LOG)apartment.GetInstance(_Entity, isNew); 
		}
		/// <summary>Загружает объект по значению первичного ключа</summary>
		public static INTEGRATION_MESSAGE_LOG GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (INTEGRATION_MESSAGE_LOG)BaseObject.GetInstance(_Entity, primaryKey);
			return (INTEGRATION_MESSAGE_LOG)apartment.GetInstance(_Entity, primaryKey); 
		}

		#endregion
		#region Поиск атрибутов

		public static readonly StepString
			siaIntegrationMessageLogID = new StepString("IntegrationMessageLogID"), // атрибут
			siaLoggedAt = new StepString("LoggedAt"), // атрибут
			siaInputMessageID = new StepString("InputMessageID"), // атрибут
			siaOutputMessageID = new StepString("OutputMessageID"), // атрибут
			siaUpdateDate = new StepString("UpdateDate"), // атрибут
            siaPackageType = new StepString("PackageType"), // атрибут
            siaLoadingStart = new StepString("LoadingStart"), // атрибут
            siaLoadingEnd = new StepString("LoadingEnd"), // атрибут
			sichMessageState = new StepString("MessageState"), // выбор
			sicIntegrationErrors = new StepString("IntegrationErrors"); // ссылка

		#endregion
		#region IProvideMoInfo

        /// <summary>
        /// Starts from the paths the base requires and adds one more only for a MoInfoContext, so
        /// every other context gets exactly the base set. Keep the added path identical to the one
        /// read in MCOD; otherwise the attribute requested differs from the attribute read.
        /// </summary>
        public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
        {
            PriteTra.Expression.PathsCollection paths =  base.GetRequiredAttributes(context);
            if (context is MoInfoContext)
            {
                // The path first views the object as an INTEGRATION_RABBIT_LOG through StepAs,
                // then follows its InputMessage reference, then takes CODE_MO of the
                // RABBIT_RECEIVE_OBJECT.
                paths.Add(new PriteTra.Expression.Path(new ILexem[]
                {
                    new StepAs(INTEGRATION_RABBIT_LOG._Entity),
                    INTEGRATION_RABBIT_LOG.sipInputMessage,
                    RABBIT_RECEIVE_OBJECT.siaCODE_MO,
                }));
            }
            return paths;
        }

        /// <summary>
        /// This is an explicit interface implementation, so MCOD is reachable only through an
        /// IProvideMoInfo reference. Each read builds a new Path and returns whatever
        /// GetAttributeAsString yields for it.
        /// </summary>
        string IProvideMoInfo.MCOD { get => GetAttributeAsString(new PriteTra.Expression.Path(new ILexem[]
                {
                    new StepAs(INTEGRATION_RABBIT_LOG._Entity),
                    INTEGRATION_RABBIT_LOG.sipInputMessage,
                    RABBIT_RECEIVE_OBJECT.siaCODE_MO,
                }));
        }
        #endregion
        #region <Package Types>

        /// <summary>
        /// Named values for the MessageState choice; Initialize stores _0.
        /// </summary>
        public static class _MessageState
        {
            public const int
                _0 = 0,
                _1 = 1,
				_2 = 2;
        }

        #endregion
        #region Инициализация

        protected override void Initialize()
        {
            base.Initialize();

            // These assignments come after base.Initialize, so a new log takes its timestamp from
            // LocalConfiguration.GetDateTime() and its state 0 regardless of any base default.
            this.LoggedAt.Value = LocalConfiguration.GetDateTime();
            this.MessageState.Value = 0;
        }
        #endregion
    }
}
