/*
 * Defines APPEAL_FILE, a subclass of the library FILE entity registered as "ZENDEZO.APPEAL_FILE",
 * which adds only a link to an APPEAL_TO_CALL_CENTER. Creation follows the same pattern as the
 * sibling entities: the static GetInstance overloads choose either the inherited lookup or an
 * apartment's lookup, and the KernelGetObject overrides return this subclass.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Description;
using PriteTra.Common;
using VCLib.Entities;

namespace ZENDEZO.Entities
{
    [Serializable]
    public class APPEAL_FILE : VCLib.Entities.FILE
    {
        public APPEAL_FILE() : base(_Entity) { }
        protected APPEAL_FILE(string DataName) : base(DataName) { }
        protected APPEAL_FILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected APPEAL_FILE(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new APPEAL_FILE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new APPEAL_FILE(DataName);
        }

        public const string pAppealToCallCenter = "AppealToCallCenter";
        public APPEAL_TO_CALL_CENTER AppealToCallCenter { set { this.Fields[pAppealToCallCenter].Value = value; } get { return (APPEAL_TO_CALL_CENTER)this.Fields[pAppealToCallCenter].Value; } }
        public static readonly PriteTra.Expression.StepString sipAppealToCallCenter = new PriteTra.Expression.StepString(pAppealToCallCenter);

        public new const string ObjectDescription = "Прикрепленный файл";

        /// <summary>
        /// Hides the FILE entity name, so GetInstance and the public constructor request this
        /// subclass rather than the base entity.
        /// </summary>
        public new const string _Entity = "ZENDEZO.APPEAL_FILE";
        /// <summary>
        /// A call with a bool, or with no arguments, binds to this overload; a key that is itself a
        /// bool must be passed typed as object to reach the primary-key overload.
        /// </summary>
        public static APPEAL_FILE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (APPEAL_FILE)GetInstance(_Entity, isNew);
            else
                return (APPEAL_FILE)apartment.GetInstance(_Entity, isNew);
        }

        public static APPEAL_FILE GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (APPEAL_FILE)GetInstance(_Entity, primaryKey);
            else
                return (APPEAL_FILE)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
