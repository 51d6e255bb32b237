/*
 * Defines the APPEAL_STATUSES entity, a status record tied to an APPEAL_TO_CALL_CENTER. It holds a
 * date-time, a text result, an order number, a choice-valued status and a link to a BASE_USERS
 * user. Each field follows a shared pattern: a string key constant, a typed property that reads
 * Fields by that key, and a StepString built from the same key. The Initialize override first runs
 * the base initialization and then fills in defaults: the current user, the configured current
 * time, the first status value and a number from a separate generating process.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using VCLib.Entities;

namespace ZENDEZO.Entities
{
    [Serializable]
    public partial class APPEAL_STATUSES : ZENDEZODataObject
    {
        public APPEAL_STATUSES() : base(_Entity) { }
        protected APPEAL_STATUSES(string DataName) : base(DataName) { }
        protected APPEAL_STATUSES(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected APPEAL_STATUSES(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new APPEAL_STATUSES(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new APPEAL_STATUSES(DataName);
        }

        public const string aAppealStatusesID = "AppealStatusesID";
        /// <summary>
        ///Поле UID (ИД)
        /// </summary>
        public GuidField AppealStatusesID { get { return (GuidField)Fields[aAppealStatusesID]; } }
        public static readonly PriteTra.Expression.StepString siaAppealStatusesID = new PriteTra.Expression.StepString(aAppealStatusesID);

        public const string aDateTime = "DateTime";
        /// <summary>
        ///Дата и время
        /// </summary>
        public DateTimeField DateTime { get { return (DateTimeField)Fields[aDateTime]; } }
        public static readonly PriteTra.Expression.StepString siaDateTime = new PriteTra.Expression.StepString(aDateTime);

        public const string aResult = "Result";
        /// <summary>
        ///Результат
        /// </summary>
        public StringField Result { get { return (StringField)Fields[aResult]; } }
        public static readonly PriteTra.Expression.StepString siaResult = new PriteTra.Expression.StepString(aResult);

        public const string aStatusOrder = "StatusOrder";
        /// <summary>
        ///Порядок действий
        /// </summary>
        public IntField StatusOrder { get { return (IntField)Fields[aStatusOrder]; } }
        public static readonly PriteTra.Expression.StepString siaStatusOrder = new PriteTra.Expression.StepString(aStatusOrder);

        public const string chStatus = "Status";
        /// <summary>
        ///Статус обращения
        /// </summary>
        public ChoiceField Status { get { return (ChoiceField)Fields[chStatus]; } }
        public static readonly PriteTra.Expression.StepString sichStatus = new PriteTra.Expression.StepString(chStatus);

        /// <summary>
        /// Allowed Status values are plain ints from 1 to 15 in steps of one, and each constant
        /// equals its suffix; Initialize assigns _1.
        /// </summary>
        public static class _Status
        {
            public const int _1 = 1;
            public const int _2 = 2;
            public const int _3 = 3;
            public const int _4 = 4;
            public const int _5 = 5;
            public const int _6 = 6;
            public const int _7 = 7;
            public const int _8 = 8;
            public const int _9 = 9;
            public const int _10 = 10;
            public const int _11 = 11;
            public const int _12 = 12;
            public const int _13 = 13;
            public const int _14 = 14;
            public const int _15 = 15;
        }

        public const string pAppealToCallCenter = "AppealToCallCenter";
        public APPEAL_TO_CALL_CENTER AppealToCallCenter { set { this.Fields[pAppealToCallCenter].Value = value; } get { return (APPEAL_TO_CALL_CENTER)this.Fields[pAppealToCallCenter].Value; } }
        public static readonly PriteTra.Expression.StepString sipAppealToCallCenter = new PriteTra.Expression.StepString(pAppealToCallCenter);

        public const string pUsers = "Users";
        /// <summary>
        /// Like the other link properties, the getter casts Value, here to BASE_USERS; Initialize
        /// assigns it from LocalConfiguration.CurrentUser.
        /// </summary>
        public BASE_USERS Users { set { this.Fields[pUsers].Value = value; } get { return (BASE_USERS)this.Fields[pUsers].Value; } }
        public static readonly PriteTra.Expression.StepString sipUsers = new PriteTra.Expression.StepString(pUsers);

        public new const string ObjectDescription = "Cтатусы обращения";

        public new const string _Entity = "ZENDEZO.APPEAL_STATUSES";
        /// <summary>
        /// Both overloads take an optional apartment: with null, the inherited static lookup is
        /// used, otherwise apartment.GetInstance, and the result is cast to APPEAL_STATUSES.
        /// </summary>
        public static APPEAL_STATUSES GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (APPEAL_STATUSES)GetInstance(_Entity, isNew);
            else
                return (APPEAL_STATUSES)apartment.GetInstance(_Entity, isNew);
        }

        public static APPEAL_STATUSES GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (APPEAL_STATUSES)GetInstance(_Entity, primaryKey);
            else
                return (APPEAL_STATUSES)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// base.Initialize runs first, so its setup is complete before these four defaults are
        /// written and cannot overwrite them within this call.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            Users = LocalConfiguration.CurrentUser;
            // The time is taken from LocalConfiguration.GetDateTime rather than read directly from
            // the machine clock.
            DateTime.Value = LocalConfiguration.GetDateTime();
            Status.Value = _Status._1;
            // The generator is given only the entity name and the StatusOrder key.
            // AppealToCallCenter is not yet set at this point, so the number cannot depend on the
            // appeal through these arguments.
            StatusOrder.Value = VCLib.Processes.CommonGenerateNumberProcess.Run(_Entity, APPEAL_STATUSES.aStatusOrder);
        }
    }
}
