/*
 * Wraps one record of a reference list as a typed data object with an integer Code and a string
 * Type. Both are read from the inherited Fields collection by name constants and cast to their
 * field types. Instances are obtained through the static GetInstance overloads, which use a passed
 * Apartment or else BaseObject. The KernelGetObject overrides let the base create new objects of
 * this concrete type.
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
    /// Справочник форм информирования
    /// </summary>
    [Serializable()]
    public partial class DISP_DIRECT_INFO_TYPE : ISZLDataObject
    {
        /// <summary>
        /// 
        /// </summary>
        public const string aCode = "Code";
        /// <summary>
        /// 
        /// </summary>
        public const string aType = "Type";

        /// <summary>
        /// 
        /// </summary>
        public const string ObjectDescription = "Справочник форм информирования";
        /// <summary>
        /// 
        /// </summary>
        public new const string _Entity = "ISZL.DISP_DIRECT_INFO_TYPE";

        /// <summary>
        /// 
        /// </summary>
        public DISP_DIRECT_INFO_TYPE()
            : base(_Entity)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="DataName"></param>
        protected DISP_DIRECT_INFO_TYPE(string DataName)
            : base(DataName)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="od"></param>
        /// <param name="apartment"></param>
        /// <param name="pkValue"></param>
        protected DISP_DIRECT_INFO_TYPE(PriteTra.Description.IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DISP_DIRECT_INFO_TYPE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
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
            // Returns this concrete type, so an object created through the base hook with
            // description, apartment and key exposes Code and Type.
            return new DISP_DIRECT_INFO_TYPE(od, apartment, pkValue);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override BaseObject KernelGetObject()
        {
            // Reuses this object's DataName rather than _Entity, so the new object keeps the data
            // name the current one was built with.
            return new DISP_DIRECT_INFO_TYPE(DataName);
        }
        /// <summary>
        /// 
        /// </summary>
        public IntField Code
        {
            get
            {
                // Code is an IntField. The cast throws InvalidCastException if the field stored
                // under "Code" has another type.
                return (IntField)this.Fields[aCode];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public StringField Type
        {
            get
            {
                // Type is a plain string field; this class sets no format, default or required
                // check for it.
                return (StringField)this.Fields[aType];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public static DISP_DIRECT_INFO_TYPE GetInstance
        (bool isNew = true
        , Apartment apartment = null)
        {
            // A null apartment sends the call to the static BaseObject.GetInstance. Calling
            // GetInstance() with no arguments lands here with isNew = true.
            if (apartment == null)
            {
                return (DISP_DIRECT_INFO_TYPE)BaseObject.GetInstance(_Entity, isNew);
            }
            return (DISP_DIRECT_INFO_TYPE)apartment.GetInstance(_Entity, isNew);
        }
        /// <summary>
        /// 
        /// </summary>
        public static DISP_DIRECT_INFO_TYPE GetInstance
        (object primaryKey
        , Apartment apartment = null)
        {
            // Fetches by key through the apartment, or through BaseObject when none is given. An
            // int key such as 3 binds here because it cannot convert to bool.
            if (apartment == null)
            {
                return (DISP_DIRECT_INFO_TYPE)BaseObject.GetInstance(_Entity, primaryKey);
            }
            return (DISP_DIRECT_INFO_TYPE)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaCode = new StepString(aCode);
        /// <summary>
        /// 
        /// </summary>
        public static readonly StepString siaType = new StepString(aType);
    }
}
