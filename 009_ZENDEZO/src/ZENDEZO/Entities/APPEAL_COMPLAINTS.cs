/*
 * Defines the APPEAL_COMPLAINTS data object, registered as "ZENDEZO.APPEAL_COMPLAINTS". It has a
 * GUID key, a second GUID field and a link to an APPEAL_TO_CALL_CENTER. Each field is exposed
 * three ways from one string key: a constant, a typed property that reads Fields by that key, and
 * a static StepString built from the same key. Objects are obtained through the static GetInstance
 * overloads or the KernelGetObject overrides, and all of these end in the constructors.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;

namespace ZENDEZO.Entities
{
    [Serializable]
    public class APPEAL_COMPLAINTS : ZENDEZODataObject
    {
        /// <summary>
        /// The public constructor passes this class's own _Entity, which hides the inherited one,
        /// so a directly created object carries the name ZENDEZO.APPEAL_COMPLAINTS.
        /// </summary>
        public APPEAL_COMPLAINTS() : base(_Entity) { }
        protected APPEAL_COMPLAINTS(string DataName) : base(DataName) { }
        protected APPEAL_COMPLAINTS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected APPEAL_COMPLAINTS(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// This factory override builds this type, not the base type, from a description, an
        /// apartment and a key value.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new APPEAL_COMPLAINTS(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new APPEAL_COMPLAINTS(DataName);
        }

        public const string aAppealComplaintsID = "AppealComplaintsID";
        /// <summary>
        ///Поле UID (ИД)
        /// </summary>
        public GuidField AppealComplaintsID { get { return (GuidField)Fields[aAppealComplaintsID]; } }
        public static readonly PriteTra.Expression.StepString siaAppealComplaintsID = new PriteTra.Expression.StepString(aAppealComplaintsID);

        public const string aComplaintOrganizationId = "ComplaintOrganizationId";
        public GuidField ComplaintOrganizationId { get { return (GuidField)Fields[aComplaintOrganizationId]; } }
        public static readonly PriteTra.Expression.StepString siaComplaintOrganizationId = new PriteTra.Expression.StepString(aComplaintOrganizationId);

        public const string pAppealToCallCenter = "AppealToCallCenter";
        /// <summary>
        /// The getter casts the stored Value, so null comes back as null, but an object of any
        /// other type throws InvalidCastException.
        /// </summary>
        public APPEAL_TO_CALL_CENTER AppealToCallCenter { set { this.Fields[pAppealToCallCenter].Value = value; } get { return (APPEAL_TO_CALL_CENTER)this.Fields[pAppealToCallCenter].Value; } }
        public static readonly PriteTra.Expression.StepString sipAppealToCallCenter = new PriteTra.Expression.StepString(pAppealToCallCenter);

        public new const string ObjectDescription = "Организации в обращениях";

        public new const string _Entity = "ZENDEZO.APPEAL_COMPLAINTS";
        /// <summary>
        /// With no apartment, the inherited static lookup is used; otherwise the apartment's own
        /// GetInstance is used, and the result is cast to this class.
        /// </summary>
        public static APPEAL_COMPLAINTS GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (APPEAL_COMPLAINTS)GetInstance(_Entity, isNew);
            else
                return (APPEAL_COMPLAINTS)apartment.GetInstance(_Entity, isNew);
        }

        public static APPEAL_COMPLAINTS GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (APPEAL_COMPLAINTS)GetInstance(_Entity, primaryKey);
            else
                return (APPEAL_COMPLAINTS)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
