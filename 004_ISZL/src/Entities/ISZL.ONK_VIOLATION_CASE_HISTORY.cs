/*
 * Specializes VIOLATION_CASE_HISTORY under its own entity name, adding only constructors, factory
 * overrides and typed static lookups. The constructors forward to the base unchanged,
 * KernelGetObject returns this concrete type, and GetInstance routes through a given Apartment or
 * else the inherited static lookup and casts the result to this class.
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
    public class ONK_VIOLATION_CASE_HISTORY: VIOLATION_CASE_HISTORY
    {
     

        public const string ObjectDescription="Зафиксированное нарушение онко - история изменений";
        public const string _Entity="ISZL.ONK_VIOLATION_CASE_HISTORY";
        /// <summary>
        /// Fixed entity name for the public constructor; it equals _Entity, which the GetInstance
        /// overloads pass on.
        /// </summary>
        public ONK_VIOLATION_CASE_HISTORY() : base("ISZL.ONK_VIOLATION_CASE_HISTORY")
        {}

        protected ONK_VIOLATION_CASE_HISTORY(string DataName)
            : base(DataName)
        {}

        protected ONK_VIOLATION_CASE_HISTORY(IObjectDescription od,Apartment apartment,object pkValue)
            : base(od,apartment,pkValue)
        {}

        protected ONK_VIOLATION_CASE_HISTORY(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new ONK_VIOLATION_CASE_HISTORY(od, apartment, pkValue);
        }

        /// <summary>
        /// Rebuilds with the current DataName rather than the fixed name, so the data name an
        /// object was created under carries over.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new ONK_VIOLATION_CASE_HISTORY(DataName);                        
        }



        public static ONK_VIOLATION_CASE_HISTORY GetInstance(bool isNew =true, Apartment apartment=null)
        {
            if (apartment == null)
                return (ONK_VIOLATION_CASE_HISTORY)GetInstance(_Entity,isNew);
            else
               return (ONK_VIOLATION_CASE_HISTORY)apartment.GetInstance(_Entity, isNew);

        }

        /// <summary>
        /// Looks up by primary key the same way as the overload above; a null apartment selects the
        /// inherited static lookup.
        /// </summary>
        public static ONK_VIOLATION_CASE_HISTORY GetInstance(object primaryKey, Apartment apartment=null)
        {
            if (apartment == null)
                return (ONK_VIOLATION_CASE_HISTORY)GetInstance(_Entity, primaryKey);
            else
               return (ONK_VIOLATION_CASE_HISTORY)apartment.GetInstance(_Entity, primaryKey);

        }


	}
}
