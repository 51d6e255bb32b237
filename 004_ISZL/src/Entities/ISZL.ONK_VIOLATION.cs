/*
 * Specializes VIOLATION under its own entity name and adds no attributes, so it exposes only the
 * ViolationID, Code and Name properties and the step strings it inherits. The static GetInstance
 * overloads hide VIOLATION's ones of the same shape and cast to this type, and the KernelGetObject
 * overrides build this class instead of VIOLATION.
 */
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Validation;
using System;
using System.Runtime.Serialization;
using VCLib.Common;
using VCLib.Common.Localization;

namespace ISZL.Entities
{
    [Serializable]
    public class ONK_VIOLATION: VIOLATION
    {
     

        public const string ObjectDescription="Нарушения онко";
        public const string _Entity="ISZL.ONK_VIOLATION";
        /// <summary>
        /// Passes the fixed name ISZL.ONK_VIOLATION to VIOLATION's protected DataName constructor,
        /// in place of the name VIOLATION's public constructor uses.
        /// </summary>
        public ONK_VIOLATION() : base("ISZL.ONK_VIOLATION")
        {}

        protected ONK_VIOLATION(string DataName)
            : base(DataName)
        {}

        protected ONK_VIOLATION(IObjectDescription od,Apartment apartment,object pkValue)
            : base(od,apartment,pkValue)
        {}

        protected ONK_VIOLATION(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new ONK_VIOLATION(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new ONK_VIOLATION(DataName);                        
        }



        /// <summary>
        /// ONK_VIOLATION.GetInstance() looks up this class's _Entity, not VIOLATION's; the inner
        /// GetInstance(_Entity, isNew) binds to the inherited string-and-bool form, because neither
        /// overload here accepts a string followed by a bool.
        /// </summary>
        public static ONK_VIOLATION GetInstance(bool isNew =true, Apartment apartment=null)
        {
            if (apartment == null)
                return (ONK_VIOLATION)GetInstance(_Entity,isNew);
            else
               return (ONK_VIOLATION)apartment.GetInstance(_Entity, isNew);

        }

        public static ONK_VIOLATION GetInstance(object primaryKey, Apartment apartment=null)
        {
            if (apartment == null)
                return (ONK_VIOLATION)GetInstance(_Entity, primaryKey);
            else
               return (ONK_VIOLATION)apartment.GetInstance(_Entity, primaryKey);

        }


	}
}
