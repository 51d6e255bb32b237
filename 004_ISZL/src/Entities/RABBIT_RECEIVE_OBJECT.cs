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
    /// Изъятие пакета из Rabbit.
    /// </summary>
    [System.Serializable]
    public class RABBIT_RECEIVE_OBJECT : ISZL.Entities.ISZLDataObject
    {
        /// <summary>
        /// Имя атрибута RabbitReceiveObjectID - Идентификатор.
        /// </summary>
        public const string aRabbitReceiveObjectID = "RabbitReceiveObjectID";

        /// <summary>
        /// Имя атрибута ServerName - Имя сервера.
        /// </summary>
        public const string aServerName = "ServerName";

        /// <summary>
        /// Имя атрибута Reply - Ответ.
        /// </summary>
        public const string aReply = "Reply";

        /// <summary>
        /// Имя атрибута ObjectID - Идентификатор объекта.
        /// </summary>
        public const string aObjectID = "ObjectID";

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
        /// Имя атрибута ReceiveDateTime - Дата и время получения.
        /// </summary>
        public const string aReceiveDateTime = "ReceiveDateTime";

        /// <summary>
        /// Имя атрибута Condition - Состояние.
        /// </summary>
        public const string aCondition = "Condition";

        /// <summary>
        /// Имя атрибута AppId - Идентификатор приложения.
        /// </summary>
        public const string aAppId = "AppId";

        /// <summary>
        /// Имя атрибута ClusterId - Id кластера.
        /// </summary>
        public const string aClusterId = "ClusterId";

        /// <summary>
        /// Имя атрибута ContentType - Содержимое.
        /// </summary>
        public const string aContentType = "ContentType";

        /// <summary>
        /// Имя атрибута CorrelationId - Корреляционный идентификатор.
        /// </summary>
        public const string aCorrelationId = "CorrelationId";

        /// <summary>
        /// Имя атрибута DeliveryMode - Отказоустойчивость.
        /// </summary>
        public const string aDeliveryMode = "DeliveryMode";

        /// <summary>
        /// Имя атрибута Expiration - Время истечения жизни.
        /// </summary>
        public const string aExpiration = "Expiration";

        /// <summary>
        /// Имя атрибута Priority - Приоритет.
        /// </summary>
        public const string aPriority = "Priority";

        /// <summary>
        /// Имя атрибута ReplyTo - Получатель ответа.
        /// </summary>
        public const string aReplyTo = "ReplyTo";

        /// <summary>
        /// Имя атрибута DeliveryTag - Идентификатор доставки.
        /// </summary>
        public const string aDeliveryTag = "DeliveryTag";

        /// <summary>
        /// Имя атрибута Exchange - Маршрутизатор.
        /// </summary>
        public const string aExchange = "Exchange";

        /// <summary>
        /// Имя атрибута MessageCount - Количество сообщений.
        /// </summary>
        public const string aMessageCount = "MessageCount";

        /// <summary>
        /// Имя атрибута Redelivered - Повтор доставки.
        /// </summary>
        public const string aRedelivered = "Redelivered";

        /// <summary>
        /// Имя атрибута RoutingKey - Ключ маршрутизации.
        /// </summary>
        public const string aRoutingKey = "RoutingKey";

        /// <summary>
        /// Имя атрибута CODE_MO - Код МО.
        /// </summary>
        public const string aCODE_MO = "CODE_MO";

        /// <summary>
        /// Имя свойства F003Mo - Ссылка на МО.
        /// </summary>
        public const string pF003Mo = "F003Mo";

        /// <summary>
        /// Описание объекта.
        /// </summary>
        public const string ObjectDescription = "Изъятие пакета из Rabbit";

        /// <summary>
        /// Имя сущности как объекта описания RABBIT_RECEIVE_OBJECT.
        /// </summary>
        public new const string _Entity = "ISZL.RABBIT_RECEIVE_OBJECT";

        /// <summary>
        /// Конструктор по умолчанию класса <see cref="RABBIT_RECEIVE_OBJECT"/>.
        /// </summary>
        public RABBIT_RECEIVE_OBJECT() : base(_Entity)
        {
        }

        /// <summary>
        /// Конструктор класса <see cref="RABBIT_RECEIVE_OBJECT"/>.
        /// </summary>
        protected RABBIT_RECEIVE_OBJECT(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Конструктора создает новый экземпляр <see cref="RABBIT_RECEIVE_OBJECT"/>. Этот конструктор используется в специфических случаях.
        /// </summary>
        protected RABBIT_RECEIVE_OBJECT(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="RABBIT_RECEIVE_OBJECT"/> с данными сериализации.
        /// </summary>
        protected RABBIT_RECEIVE_OBJECT(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            // Framework factory hook: keeps the concrete RABBIT_RECEIVE_OBJECT type when a record
            // is loaded by key.
            return new RABBIT_RECEIVE_OBJECT(od, apartment, pkValue);
        }

        /// <summary>
        /// Конструктор объекта.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            // Carries the DataName of this instance into the copy.
            return new RABBIT_RECEIVE_OBJECT(DataName);
        }

        #region Properties
        /// <summary>
        /// Возвращает поле RabbitReceiveObjectID - Идентификатор.
        /// </summary>
        public GuidField RabbitReceiveObjectID
        {
            get
            {
                // Guid primary key of the received message record, separate from the broker's
                // MessageID.
                return (GuidField)this.Fields[aRabbitReceiveObjectID];
            }
        }

        /// <summary>
        /// Возвращает поле ServerName - Имя сервера.
        /// </summary>
        public StringField ServerName
        {
            get
            {
                // Name of the server the message was taken from, kept so records from several
                // servers can be told apart.
                return (StringField)this.Fields[aServerName];
            }
        }

        /// <summary>
        /// Возвращает поле Reply - Ответ.
        /// </summary>
        public StringField Reply
        {
            get
            {
                // Reply holds the response text as a plain string; nothing here limits its length.
                return (StringField)this.Fields[aReply];
            }
        }

        /// <summary>
        /// Возвращает поле ObjectID - Идентификатор объекта.
        /// </summary>
        public StringField ObjectID
        {
            get
            {
                // ObjectID is stored as a string, not a Guid, so any identifier format the sender
                // uses can be kept.
                return (StringField)this.Fields[aObjectID];
            }
        }

        /// <summary>
        /// Возвращает поле MessageID - Идентификатор сообщения.
        /// </summary>
        public StringField MessageID
        {
            get
            {
                // MessageID as received from the broker; it is a string and is not checked for
                // uniqueness here.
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
                // Headers are stored flattened into one string; the format is chosen by the code
                // that fills this field.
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
                // Encoding name as reported by the message, stored as text.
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
                // Message type as reported by the broker, stored as text.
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
                // UserID property of the message as received, stored as text.
                return (StringField)this.Fields[aUserID];
            }
        }

        /// <summary>
        /// Возвращает поле ReceiveDateTime - Дата и время получения.
        /// </summary>
        public DateTimeField ReceiveDateTime
        {
            get
            {
                // Time the message was taken from the queue.
                return (DateTimeField)this.Fields[aReceiveDateTime];
            }
        }

        /// <summary>
        /// Возвращает поле Condition - Состояние.
        /// </summary>
        public StringField Condition
        {
            get
            {
                // Condition is free text, unlike the choice-based State of RABBIT_SEND_OBJECT.
                return (StringField)this.Fields[aCondition];
            }
        }

        /// <summary>
        /// Возвращает поле AppId - Идентификатор приложения.
        /// </summary>
        public StringField AppId
        {
            get
            {
                // AppId property of the message as received.
                return (StringField)this.Fields[aAppId];
            }
        }

        /// <summary>
        /// Возвращает поле ClusterId - Id кластера.
        /// </summary>
        public StringField ClusterId
        {
            get
            {
                // ClusterId property of the message as received.
                return (StringField)this.Fields[aClusterId];
            }
        }

        /// <summary>
        /// Возвращает поле ContentType - Содержимое.
        /// </summary>
        public StringField ContentType
        {
            get
            {
                // Content type string of the message as received.
                return (StringField)this.Fields[aContentType];
            }
        }

        /// <summary>
        /// Возвращает поле CorrelationId - Корреляционный идентификатор.
        /// </summary>
        public StringField CorrelationId
        {
            get
            {
                // CorrelationId lets a received reply be matched with the CorrelationId of a sent
                // record.
                return (StringField)this.Fields[aCorrelationId];
            }
        }

        /// <summary>
        /// Возвращает поле DeliveryMode - Отказоустойчивость.
        /// </summary>
        public ByteField DeliveryMode
        {
            get
            {
                // DeliveryMode is kept as a single byte, as the broker reports it.
                return (ByteField)this.Fields[aDeliveryMode];
            }
        }

        /// <summary>
        /// Возвращает поле Expiration - Время истечения жизни.
        /// </summary>
        public StringField Expiration
        {
            get
            {
                // Expiration is kept as a string because the message property is textual.
                return (StringField)this.Fields[aExpiration];
            }
        }

        /// <summary>
        /// Возвращает поле Priority - Приоритет.
        /// </summary>
        public ByteField Priority
        {
            get
            {
                // Priority is kept as a single byte, giving a range of 0 to 255.
                return (ByteField)this.Fields[aPriority];
            }
        }

        /// <summary>
        /// Возвращает поле ReplyTo - Получатель ответа.
        /// </summary>
        public StringField ReplyTo
        {
            get
            {
                // ReplyTo names where the sender expects an answer.
                return (StringField)this.Fields[aReplyTo];
            }
        }

        /// <summary>
        /// Возвращает поле DeliveryTag - Идентификатор доставки.
        /// </summary>
        public LongField DeliveryTag
        {
            get
            {
                // DeliveryTag is a 64-bit value; it is stored as a long so large tags are not
                // truncated.
                return (LongField)this.Fields[aDeliveryTag];
            }
        }

        /// <summary>
        /// Возвращает поле Exchange - Маршрутизатор.
        /// </summary>
        public StringField Exchange
        {
            get
            {
                // Exchange the message was routed through; it may be empty for messages sent
                // straight to a queue.
                return (StringField)this.Fields[aExchange];
            }
        }

        /// <summary>
        /// Возвращает поле MessageCount - Количество сообщений.
        /// </summary>
        public IntField MessageCount
        {
            get
            {
                // MessageCount is an integer as reported when the message was taken; it is a
                // snapshot, not kept current.
                return (IntField)this.Fields[aMessageCount];
            }
        }

        /// <summary>
        /// Возвращает поле Redelivered - Повтор доставки.
        /// </summary>
        public BoolField Redelivered
        {
            get
            {
                // Redelivered is true when the broker reports that the message was delivered
                // before.
                return (BoolField)this.Fields[aRedelivered];
            }
        }

        /// <summary>
        /// Возвращает поле RoutingKey - Ключ маршрутизации.
        /// </summary>
        public StringField RoutingKey
        {
            get
            {
                // Routing key the message arrived with.
                return (StringField)this.Fields[aRoutingKey];
            }
        }

        /// <summary>
        /// Возвращает поле CODE_MO - Код МО.
        /// </summary>
        public StringField CODE_MO
        {
            get
            {
                // CODE_MO is stored as text alongside the F003Mo reference; the two are separate
                // fields and this code does not keep them in step.
                return (StringField)this.Fields[aCODE_MO];
            }
        }

        #endregion Properties

        /// <summary>
        /// Создает новый экземпляр объекта RABBIT_RECEIVE_OBJECT (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="isNew">Указывает, используется ли как новый объект RABBIT_RECEIVE_OBJECT.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Новый экземпляр объекта RABBIT_RECEIVE_OBJECT.</returns>
        public static RABBIT_RECEIVE_OBJECT GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            // Without an apartment the default BaseObject creation is used; otherwise the given
            // apartment creates the object.
            if (apartment == null)
            {
                // The "as" cast yields null on a type mismatch instead of throwing.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, isNew) as RABBIT_RECEIVE_OBJECT;
            }

            return apartment.GetInstance(_Entity, isNew) as RABBIT_RECEIVE_OBJECT;
        }

        /// <summary>
        /// Получает запись сущности RABBIT_RECEIVE_OBJECT по указанному первичному ключу (используется в случае базы, в которой определена более одной сущности).
        /// </summary>
        /// <param name="primaryKey">Первичный ключ.</param>
        /// <param name="apartment">Apartment, в котором создается объект.</param>
        /// <returns>Экземпляр объекта RABBIT_RECEIVE_OBJECT.</returns>
        public static RABBIT_RECEIVE_OBJECT GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            // Lookup by key follows the same dispatch as creation.
            if (apartment == null)
            {
                // Null comes back when the framework returns nothing or another type.
                return PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey) as RABBIT_RECEIVE_OBJECT;
            }

            return apartment.GetInstance(_Entity, primaryKey) as RABBIT_RECEIVE_OBJECT;
        }

        #region StepDescriptors
        /// <summary>
        /// Дескриптор атрибута <see cref="RabbitReceiveObjectID"/>.
        /// </summary>
        public static readonly StepString siaRabbitReceiveObjectID = new StepString("RabbitReceiveObjectID");

        /// <summary>
        /// Дескриптор атрибута <see cref="ServerName"/>.
        /// </summary>
        public static readonly StepString siaServerName = new StepString("ServerName");

        /// <summary>
        /// Дескриптор атрибута <see cref="Reply"/>.
        /// </summary>
        public static readonly StepString siaReply = new StepString("Reply");

        /// <summary>
        /// Дескриптор атрибута <see cref="ObjectID"/>.
        /// </summary>
        public static readonly StepString siaObjectID = new StepString("ObjectID");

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
        /// Дескриптор атрибута <see cref="ReceiveDateTime"/>.
        /// </summary>
        public static readonly StepString siaReceiveDateTime = new StepString("ReceiveDateTime");

        /// <summary>
        /// Дескриптор атрибута <see cref="Condition"/>.
        /// </summary>
        public static readonly StepString siaCondition = new StepString("Condition");

        /// <summary>
        /// Дескриптор атрибута <see cref="AppId"/>.
        /// </summary>
        public static readonly StepString siaAppId = new StepString("AppId");

        /// <summary>
        /// Дескриптор атрибута <see cref="ClusterId"/>.
        /// </summary>
        public static readonly StepString siaClusterId = new StepString("ClusterId");

        /// <summary>
        /// Дескриптор атрибута <see cref="ContentType"/>.
        /// </summary>
        public static readonly StepString siaContentType = new StepString("ContentType");

        /// <summary>
        /// Дескриптор атрибута <see cref="CorrelationId"/>.
        /// </summary>
        public static readonly StepString siaCorrelationId = new StepString("CorrelationId");

        /// <summary>
        /// Дескриптор атрибута <see cref="DeliveryMode"/>.
        /// </summary>
        public static readonly StepString siaDeliveryMode = new StepString("DeliveryMode");

        /// <summary>
        /// Дескриптор атрибута <see cref="Expiration"/>.
        /// </summary>
        public static readonly StepString siaExpiration = new StepString("Expiration");

        /// <summary>
        /// Дескриптор атрибута <see cref="Priority"/>.
        /// </summary>
        public static readonly StepString siaPriority = new StepString("Priority");

        /// <summary>
        /// Дескриптор атрибута <see cref="ReplyTo"/>.
        /// </summary>
        public static readonly StepString siaReplyTo = new StepString("ReplyTo");

        /// <summary>
        /// Дескриптор атрибута <see cref="DeliveryTag"/>.
        /// </summary>
        public static readonly StepString siaDeliveryTag = new StepString("DeliveryTag");

        /// <summary>
        /// Дескриптор атрибута <see cref="Exchange"/>.
        /// </summary>
        public static readonly StepString siaExchange = new StepString("Exchange");

        /// <summary>
        /// Дескриптор атрибута <see cref="MessageCount"/>.
        /// </summary>
        public static readonly StepString siaMessageCount = new StepString("MessageCount");

        /// <summary>
        /// Дескриптор атрибута <see cref="Redelivered"/>.
        /// </summary>
        public static readonly StepString siaRedelivered = new StepString("Redelivered");

        /// <summary>
        /// Дескриптор атрибута <see cref="RoutingKey"/>.
        /// </summary>
        public static readonly StepString siaRoutingKey = new StepString("RoutingKey");

        /// <summary>
        /// Дескриптор атрибута <see cref="CODE_MO"/>.
        /// </summary>
        public static readonly StepString siaCODE_MO = new StepString("CODE_MO");

        /// <summary>
        /// Дескриптор свойства F003Mo.
        /// </summary>
        public static readonly StepString sipF003Mo = new StepString("F003Mo");

        #endregion StepDescriptors
    }
}
