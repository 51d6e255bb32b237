using System.Runtime.Serialization;

using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Interface;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;

namespace ISZL.Entities
{
    /// <summary>
    /// Отправка объекта в Rabbit.
    /// </summary>
    [System.Serializable]
    public class RABBIT_SEND_OBJECT : ISZL.Entities.ISZLDataObject
    {
        /// <summary>
        /// Имя атрибута RabbitSendObjectID - Идентификатор.
        /// </summary>
        public const string aRabbitSendObjectID = "RabbitSendObjectID";

        /// <summary>
        /// Имя атрибута QueueName - Очередь.
        /// </summary>
        public const string aQueueName = "QueueName";

        /// <summary>
        /// Имя атрибута Content - Содержимое сообщения.
        /// </summary>
        public const string aContent = "Content";

        /// <summary>
        /// Имя атрибута MessageID - Идентификатор сообщения.
        /// </summary>
        public const string aMessageID = "MessageID";

        /// <summary>
        /// Имя атрибута Headers - Заголовки.
        /// </summary>
        public const string aHeaders = "Headers";

        /// <summary>
        /// Имя атрибута ContentEncoding - Кодировка.
        /// </summary>
        public const string aContentEncoding = "ContentEncoding";

        /// <summary>
        /// Имя атрибута Type - Тип.
        /// </summary>
        public const string aType = "Type";

        /// <summary>
        /// Имя атрибута UserID - Идентификаторо пользователя.
        /// </summary>
        public const string aUserID = "UserID";

        /// <summary>
        /// Имя атрибута SendDateTime - Дата и время отправки.
        /// </summary>
        public const string aSendDateTime = "SendDateTime";

        /// <summary>
        /// Имя атрибута CreateDateTime - Дата и время создания.
        /// </summary>
        public const string aCreateDateTime = "CreateDateTime";

        /// <summary>
        /// Имя атрибута OwnerID - Ссылка на исходный объект.
        /// </summary>
        public const string aOwnerID = "OwnerID";

        /// <summary>
        /// Имя атрибута RoutingKey - Ключ маршрутизации.
        /// </summary>
        public const string aRoutingKey = "RoutingKey";

        /// <summary>
        /// Имя атрибута SendOrder - Порядок отправки.
        /// </summary>
        public const string aSendOrder = "SendOrder";

        /// <summary>
        /// Имя атрибута CorrelationId - Корреляционный идентификатор.
        /// </summary>
        public const string aCorrelationId = "CorrelationId";

        /// <summary>
        /// Имя объекта выбора State - Состояние.
        /// 0 - В очереди - В очереди
        /// 1 - Отправлен - Отправлен
        /// 2 - Подтверждено получение - Подтверждено получение
        /// </summary>
        public const string chState = "State";

        /// <summary>
        /// Описание объекта.
        /// </summary>
        public const string ObjectDescription = "Отправка объекта в Rabbit";

        /// <summary>
        /// Имя сущности как объекта описания RABBIT_SEND_OBJECT.
        /// </summary>
        public new const string _Entity = "ISZL.RABBIT_SEND_OBJECT";

        /// <summary>
        /// Конструктор по умолчанию класса <see cref="RABBIT_SEND_OBJECT"/>.
        /// </summary>
        public RABBIT_SEND_OBJECT() : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор класса <see cref="RABBIT_SEND_OBJECT"/>.
        /// </summary>
        protected RABBIT_SEND_OBJECT(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Конструктора создает новый экземпляр <see cref="RABBIT_SEND_OBJECT"/>. Этот конструктор используется в специфических случаях.
        /// </summary>
        protected RABBIT_SEND_OBJECT(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="RABBIT_SEND_OBJECT"/> с данными сериализации.
        /// </summary>
        protected RABBIT_SEND_OBJECT(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            // Framework factory hook: keeps the concrete RABBIT_SEND_OBJECT type for loaded
            // records.
            return new RABBIT_SEND_OBJECT(od, apartment, pkValue);
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            // Copies keep the DataName of this instance.
            return new RABBIT_SEND_OBJECT(DataName);
        }

        #region Properties
        /// <summary>
        /// Возвращает поле RabbitSendObjectID - Идентификатор.
        /// </summary>
        public GuidField RabbitSendObjectID
        {
            get
            {
                // Guid primary key of the outgoing record, distinct from MessageID.
                return (GuidField)this.Fields[aRabbitSendObjectID];
            }
        }

        /// <summary>
        /// Возвращает поле QueueName - Очередь.
        /// </summary>
        public StringField QueueName
        {
            get
            {
                // Target queue name for the message.
                return (StringField)this.Fields[aQueueName];
            }
        }

        /// <summary>
        /// Возвращает поле Content - Содержимое сообщения.
        /// </summary>
        public StringField Content
        {
            get
            {
                // Message body kept as a string; any binary payload must already be encoded as
                // text.
                return (StringField)this.Fields[aContent];
            }
        }

        /// <summary>
        /// Возвращает поле MessageID - Идентификатор сообщения.
        /// </summary>
        public StringField MessageID
        {
            get
            {
                // MessageID to be sent with the message; nothing here fills it in or checks that
                // it is unique.
                return (StringField)this.Fields[aMessageID];
            }
        }

        /// <summary>
        /// Возвращает поле Headers - Заголовки.
        /// </summary>
        public StringField Headers
        {
            get
            {
                // Headers to send, flattened into one string.
                return (StringField)this.Fields[aHeaders];
            }
        }

        /// <summary>
        /// Возвращает поле ContentEncoding - Кодировка.
        /// </summary>
        public StringField ContentEncoding
        {
            get
            {
                return (StringField)this.Fields[aContentEncoding];
            }
        }

        /// <summary>
        /// Возвращает поле Type - Тип.
        /// </summary>
        public StringField Type
        {
            get
            {
                // Type property to set on the outgoing message.
                return (StringField)this.Fields[aType];
            }
        }

        /// <summary>
        /// Возвращает поле UserID - Идентификаторо пользователя.
        /// </summary>
        public StringField UserID
        {
            get
            {
                return (StringField)this.Fields[aUserID];
            }
        }

        /// <summary>
        /// Возвращает поле SendDateTime - Дата и время отправки.
        /// </summary>
        public DateTimeField SendDateTime
        {
            get
            {
                // Set when the message actually goes out; it stays empty while State is 0 unless
                // other code fills it.
                return (DateTimeField)this.Fields[aSendDateTime];
            }
        }

        /// <summary>
        /// Возвращает поле CreateDateTime - Дата и время создания.
        /// </summary>
        public DateTimeField CreateDateTime
        {
            get
            {
                // Filled by Initialize when the object is created; SendDateTime is a separate
                // field and is not set here.
                return (DateTimeField)this.Fields[aCreateDateTime];
            }
        }

        /// <summary>
        /// Возвращает поле OwnerID - Ссылка на исходный объект.
        /// </summary>
        public StringField OwnerID
        {
            get
            {
                // OwnerID refers to the source object as a string, so it can hold keys of any
                // entity type.
                return (StringField)this.Fields[aOwnerID];
            }
        }

        /// <summary>
        /// Возвращает поле RoutingKey - Ключ маршрутизации.
        /// </summary>
        public StringField RoutingKey
        {
            get
            {
                return (StringField)this.Fields[aRoutingKey];
            }
        }

        /// <summary>
        /// Возвращает поле SendOrder - Порядок отправки.
        /// </summary>
        public IntField SendOrder
        {
            get
            {
                // SendOrder is an integer for ordering outgoing records; nothing here makes it
                // unique or sequential.
                return (IntField)this.Fields[aSendOrder];
            }
        }

        /// <summary>
        /// Возвращает поле CorrelationId - Корреляционный идентификатор.
        /// </summary>
        public StringField CorrelationId
        {
            get
            {
                // CorrelationId is what a reply's CorrelationId is matched against.
                return (StringField)this.Fields[aCorrelationId];
            }
        }

        /// <summary>
        /// Возвращает выбор State - Состояние.
        /// 0 - В очереди - В очереди
        /// 1 - Отправлен - Отправлен
        /// 2 - Подтверждено получение - Подтверждено получение
        /// </summary>
        public ChoiceField State
        {
            get
            {
                // State moves through 0 queued, 1 sent, 2 receipt confirmed, as listed in the
                // chState summary; the transitions themselves are made by other code.
                return (ChoiceField)this.Fields[chState];
            }
        }

        #endregion Properties

        /// <summary>
        /// Создает новый экземпляр объекта RABBIT_SEND_OBJECT (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="isNew">Указывает, используется ли как новый объект RABBIT_SEND_OBJECT.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Новый экземпляр объекта RABBIT_SEND_OBJECT.</returns>
        public static RABBIT_SEND_OBJECT GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            // Creation goes through the default path when no apartment is given, otherwise through
            // the apartment.
            if (apartment == null)
            {
                // The "as" cast returns null on a type mismatch.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, isNew) as RABBIT_SEND_OBJECT;
            }

            return apartment.GetInstance(_Entity, isNew) as RABBIT_SEND_OBJECT;
        }

        /// <summary>
        /// Получает запись сущности RABBIT_SEND_OBJECT по указанному первичному ключу (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="primaryKey">Первичный ключ.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Экземпляр объекта RABBIT_SEND_OBJECT.</returns>
        public static RABBIT_SEND_OBJECT GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            // Lookup by key uses the same split as creation.
            if (apartment == null)
            {
                // A missing record gives null here, so callers must check.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey) as RABBIT_SEND_OBJECT;
            }

            return apartment.GetInstance(_Entity, primaryKey) as RABBIT_SEND_OBJECT;
        }

        /// <summary>
        /// Выполняет логику, котрая обычно размещается в конструкторе.
        /// </summary>
        protected override void Initialize()
        {
            // The base call comes first so the fields exist before the defaults below are written.
            base.Initialize();
            // Every new outgoing record starts in state 0, queued; this matches _State._0.
            State.Value = 0;
            // Creation time comes from LocalConfiguration, not from the system clock directly, so
            // it follows whatever time source that configuration provides.
            CreateDateTime.Value = LocalConfiguration.GetDateTime();
        }

        #region StepDescriptors
        /// <summary>
        /// Дескриптор атрибута <see cref="RabbitSendObjectID"/>.
        /// </summary>
        public static readonly StepString siaRabbitSendObjectID = new StepString("RabbitSendObjectID");

        /// <summary>
        /// Дескриптор атрибута <see cref="QueueName"/>.
        /// </summary>
        public static readonly StepString siaQueueName = new StepString("QueueName");

        /// <summary>
        /// Дескриптор атрибута <see cref="Content"/>.
        /// </summary>
        public static readonly StepString siaContent = new StepString("Content");

        /// <summary>
        /// Дескриптор атрибута <see cref="MessageID"/>.
        /// </summary>
        public static readonly StepString siaMessageID = new StepString("MessageID");

        /// <summary>
        /// Дескриптор атрибута <see cref="Headers"/>.
        /// </summary>
        public static readonly StepString siaHeaders = new StepString("Headers");

        /// <summary>
        /// Дескриптор атрибута <see cref="ContentEncoding"/>.
        /// </summary>
        public static readonly StepString siaContentEncoding = new StepString("ContentEncoding");

        /// <summary>
        /// Дескриптор атрибута <see cref="Type"/>.
        /// </summary>
        public static readonly StepString siaType = new StepString("Type");

        /// <summary>
        /// Дескриптор атрибута <see cref="UserID"/>.
        /// </summary>
        public static readonly StepString siaUserID = new StepString("UserID");

        /// <summary>
        /// Дескриптор атрибута <see cref="SendDateTime"/>.
        /// </summary>
        public static readonly StepString siaSendDateTime = new StepString("SendDateTime");

        /// <summary>
        /// Дескриптор атрибута <see cref="CreateDateTime"/>.
        /// </summary>
        public static readonly StepString siaCreateDateTime = new StepString("CreateDateTime");

        /// <summary>
        /// Дескриптор атрибута <see cref="OwnerID"/>.
        /// </summary>
        public static readonly StepString siaOwnerID = new StepString("OwnerID");

        /// <summary>
        /// Дескриптор атрибута <see cref="RoutingKey"/>.
        /// </summary>
        public static readonly StepString siaRoutingKey = new StepString("RoutingKey");

        /// <summary>
        /// Дескриптор атрибута <see cref="SendOrder"/>.
        /// </summary>
        public static readonly StepString siaSendOrder = new StepString("SendOrder");

        /// <summary>
        /// Дескриптор атрибута <see cref="CorrelationId"/>.
        /// </summary>
        public static readonly StepString siaCorrelationId = new StepString("CorrelationId");

        /// <summary>
        /// Дескриптор выбора <see cref="State"/>.
        /// </summary>
        public static readonly StepString sichState = new StepString("State");

        /// <summary>
        /// Константы выбора State.
        /// </summary>
        public static class _State
        {
            /// <summary>
            /// Queued: created but not yet sent.
            /// </summary>
            public const int _0 = 0;
            /// <summary>
            /// Sent to the broker.
            /// </summary>
            public const int _1 = 1;
            /// <summary>
            /// Receipt confirmed.
            /// </summary>
            public const int _2 = 2;
        }

        #endregion StepDescriptors
    }
}
