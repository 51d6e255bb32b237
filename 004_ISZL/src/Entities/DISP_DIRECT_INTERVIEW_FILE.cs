/*
 * Wraps one stored file of interview results, built on VCLib.Entities.FILE, as a typed object. Its
 * VERSION, received date and time, Worker link and DispDirectInterviews child list are looked up
 * in the inherited Fields collection by name constants. Scalar values are returned as field
 * objects, the link through the field's Value, and the child list as the field itself cast to
 * ChildList. DISP_DIRECT_INTERVIEW refers back to this type through its DispDirectInterviewFile
 * link. Instances come from the GetInstance overloads, through a passed Apartment or BaseObject,
 * and the KernelGetObject overrides create new objects of this concrete type.
 */
using System;
using VCLib.Entities.BusinessObject;
using PriteTra.Expression;
using VCLib.Entities;
using PriteTra.Designtime.BusinessObject;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;

namespace ISZL.Entities
{
    /// <summary>
    /// Файл сведений о результатах опросов
    /// </summary>
    [Serializable()]
    public class DISP_DIRECT_INTERVIEW_FILE : VCLib.Entities.FILE
    {
        /// <summary>
        /// 
        /// </summary>
        public const string aVERSION = "VERSION";
        /// <summary>
        /// 
        /// </summary>
        public const string aReceivedDate = "ReceivedDate";
        /// <summary>
        /// 
        /// </summary>
        public const string aReceivedTime = "ReceivedTime";
        /// <summary>
        /// 
        /// </summary>
        public const string pWorker = "Worker";
        /// <summary>
        /// 
        /// </summary>
        public const string cDispDirectInterviews = "DispDirectInterviews";

        /// <summary>
        /// 
        /// </summary>
        public const string ObjectDescription = "Файл сведений о результатах опросов";
        /// <summary>
        /// 
        /// </summary>
        public new const string _Entity = "ISZL.DISP_DIRECT_INTERVIEW_FILE";

        /// <summary>
        /// 
        /// </summary>
        public DISP_DIRECT_INTERVIEW_FILE()
            : base(_Entity)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="DataName"></param>
        protected DISP_DIRECT_INTERVIEW_FILE(string DataName)
            : base(DataName)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="od"></param>
        /// <param name="apartment"></param>
        /// <param name="pkValue"></param>
        protected DISP_DIRECT_INTERVIEW_FILE(PriteTra.Description.IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DISP_DIRECT_INTERVIEW_FILE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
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
            // so the result exposes the interview file properties and not only FILE members.
            return new DISP_DIRECT_INTERVIEW_FILE(od, apartment, pkValue);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override BaseObject KernelGetObject()
        {
            // Passes this object's DataName rather than _Entity, so the new object keeps the data
            // name of the current one.
            return new DISP_DIRECT_INTERVIEW_FILE(DataName);
        }
        /// <summary>
        /// 
        /// </summary>
        public StringField VERSION
        {
            get
            {
                // The cast throws InvalidCastException if the field named VERSION is not a
                // StringField. The same applies to each typed getter in this class.
                return (StringField)this.Fields[aVERSION];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTimeField ReceivedDate
        {
            get
            {
                // ReceivedDate and ReceivedTime are separate DateTimeField entries, and this class
                // does not keep them in step.
                return (DateTimeField)this.Fields[aReceivedDate];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public DateTimeField ReceivedTime
        {
            get
            {
                return (DateTimeField)this.Fields[aReceivedTime];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public WORKER Worker
        {
            get
            {
                // Returns the linked WORKER from the field's Value, not the field object as the
                // scalar getters do.
                return (WORKER)(Fields[pWorker].Value);
            }
            set
            {
                // Writes the object straight into Value with no check of its own.
                Fields[pWorker].Value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public ChildList DispDirectInterviews
        {
            get
            {
                // The field is itself the child collection, so it is cast to ChildList instead of
                // reading Value.
                return (ChildList)this.Fields[cDispDirectInterviews];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public static DISP_DIRECT_INTERVIEW_FILE GetInstance
        (bool isNew = true
        , Apartment apartment = null)
        {
            // Without an apartment the static BaseObject.GetInstance is used. GetInstance() with
            // no arguments binds here with isNew = true, while GetInstance(7) binds to the
            // primaryKey overload because 7 cannot convert to bool.
            if (apartment == null)
            {
                return (DISP_DIRECT_INTERVIEW_FILE)BaseObject.GetInstance(_Entity, isNew);
            }
            return (DISP_DIRECT_INTERVIEW_FILE)apartment.GetInstance(_Entity, isNew);
        }
        /// <summary>
        /// 
        /// </summary>
        public static DISP_DIRECT_INTERVIEW_FILE GetInstance
        (object primaryKey
        , Apartment apartment = null)
        {
            // Loads by key. A bool argument would go to the isNew overload instead, so a key held
            // as bool must be passed typed as object.
            if (apartment == null)
            {
                return (DISP_DIRECT_INTERVIEW_FILE)BaseObject.GetInstance(_Entity, primaryKey);
            }
            return (DISP_DIRECT_INTERVIEW_FILE)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaVERSION = new StepString(aVERSION);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaReceivedDate = new StepString(aReceivedDate);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaReceivedTime = new StepString(aReceivedTime);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sipWorker = new StepString(pWorker);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString sicDispDirectInterviews = new StepString(cDispDirectInterviews);
    }
}
