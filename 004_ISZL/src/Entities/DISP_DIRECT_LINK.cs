/*
 * Joins a DISP_DIRECT with a SELECTION as one data object that holds a Guid identifier and a link
 * to an EXCLUSION_REASON. All of these are stored in the inherited Fields collection under name
 * constants. The link properties read and write each field's Value with a cast and no checks, so
 * nothing in this class requires ExclusionReason to be set or cleared. Instances come from the
 * GetInstance overloads, through a passed Apartment or BaseObject, and the KernelGetObject
 * overrides create new objects of this concrete type.
 */
using System;
using PriteTra.Expression;
using VCLib.Entities;
using PriteTra.Designtime.BusinessObject;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Designtime.BusinessObject.Validation;

namespace ISZL.Entities
{
    /// <summary>
    /// Связка отбора с профмероприятием
    /// </summary>
    [Serializable()]
    public partial class DISP_DIRECT_LINK : ISZLDataObject
    {
        /// <summary>
        /// 
        /// </summary>
        public const string aDispDirectLinkID = "DispDirectLinkID";
        /// <summary>
        /// 
        /// </summary>
        public const string pDispDirect = "DispDirect";
        /// <summary>
        /// 
        /// </summary>
        public const string pSelection = "Selection";
        /// <summary>
        /// 
        /// </summary>
        public const string pExclusionReason = "ExclusionReason";

        /// <summary>
        /// 
        /// </summary>
        public const string ObjectDescription = "Связка отбора с профмероприятием";
        /// <summary>
        /// 
        /// </summary>
        public new const string _Entity = "ISZL.DISP_DIRECT_LINK";

        /// <summary>
        /// 
        /// </summary>
        public DISP_DIRECT_LINK()
            : base(_Entity)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="DataName"></param>
        protected DISP_DIRECT_LINK(string DataName)
            : base(DataName)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="od"></param>
        /// <param name="apartment"></param>
        /// <param name="pkValue"></param>
        protected DISP_DIRECT_LINK(PriteTra.Description.IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DISP_DIRECT_LINK(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="od"></param>
        /// <param name="apartment"></param>
        /// <param name="pkValue"></param>
        /// <returns></returns>
        protected override BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Returns this concrete type from the base hook with description, apartment and key,
            // so the object carries the DispDirect, Selection and ExclusionReason properties.
            return new DISP_DIRECT_LINK(od, apartment, pkValue);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override BaseObject KernelGetObject()
        {
            // Passes this object's DataName rather than _Entity, so the new object keeps the same
            // data name.
            return new DISP_DIRECT_LINK(DataName);
        }
        /// <summary>
        /// 
        /// </summary>
        public GuidField DispDirectLinkID
        {
            get
            {
                // The identifier is only exposed here and never assigned in this class. The cast
                // throws InvalidCastException if the field is not a GuidField.
                return (GuidField)this.Fields[aDispDirectLinkID];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DISP_DIRECT DispDirect
        {
            get
            {
                // Reads the linked DISP_DIRECT from the field's Value. The same field name,
                // "DispDirect", is used by DISP_DIRECT_INTERVIEW for its link of the same type.
                return (DISP_DIRECT)(Fields[pDispDirect].Value);
            }
            set
            {
                // Stores the object in Value as given. No check ties it to Selection.
                Fields[pDispDirect].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public SELECTION Selection
        {
            get
            {
                // Reads the linked SELECTION from the field's Value. The cast throws
                // InvalidCastException if Value holds another type.
                return (SELECTION)(Fields[pSelection].Value);
            }
            set
            {
                Fields[pSelection].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public EXCLUSION_REASON ExclusionReason
        {
            get
            {
                // ExclusionReason is independent of the other two links here; setting or clearing
                // it does not change DispDirect or Selection.
                return (EXCLUSION_REASON)(Fields[pExclusionReason].Value);
            }
            set
            {
                Fields[pExclusionReason].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public static DISP_DIRECT_LINK GetInstance
        (bool isNew = true
        , Apartment apartment = null)
        {
            // A null apartment routes the call to the static BaseObject.GetInstance; otherwise the
            // given apartment creates the object. GetInstance() with no arguments binds here with
            // isNew = true.
            if (apartment == null)
            {
                return (DISP_DIRECT_LINK)BaseObject.GetInstance(_Entity, isNew);
            }
            return (DISP_DIRECT_LINK)apartment.GetInstance(_Entity, isNew);
        }
        /// <summary>
        /// 
        /// </summary>
        public static DISP_DIRECT_LINK GetInstance
        (object primaryKey
        , Apartment apartment = null)
        {
            // Loads by key through the apartment, or through BaseObject when none is given. A Guid
            // key binds here, because it cannot convert to bool.
            if (apartment == null)
            {
                return (DISP_DIRECT_LINK)BaseObject.GetInstance(_Entity, primaryKey);
            }
            return (DISP_DIRECT_LINK)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaDispDirectLinkID = new StepString(aDispDirectLinkID);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipDispDirect = new StepString(pDispDirect);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipSelection = new StepString(pSelection);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipExclusionReason = new StepString(pExclusionReason);
    }
}
