/*
 * Specializes VIOLATION_CASE under its own entity name with no attributes of its own. Initialize
 * and DefineCommands are not overridden, so new objects get VIOLATION_CASE's defaults of today's
 * date with the time dropped and CaseState 0, and that class's empty DefineCommands applies.
 * GetInstance routes through a given Apartment or the inherited static lookup and casts to this
 * type.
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
    public class ONK_VIOLATION_CASE: VIOLATION_CASE
    {
     

        public const string ObjectDescription="Зафиксированное нарушение онко";
        public const string _Entity="ISZL.ONK_VIOLATION_CASE";
        /// <summary>
        /// Supplies this entity's name to VIOLATION_CASE's protected constructor; _Entity above
        /// holds the same string, which the GetInstance overloads pass on.
        /// </summary>
        public ONK_VIOLATION_CASE() : base("ISZL.ONK_VIOLATION_CASE")
        {}

        protected ONK_VIOLATION_CASE(string DataName)
            : base(DataName)
        {}

        protected ONK_VIOLATION_CASE(IObjectDescription od,Apartment apartment,object pkValue)
            : base(od,apartment,pkValue)
        {}

        protected ONK_VIOLATION_CASE(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new ONK_VIOLATION_CASE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new ONK_VIOLATION_CASE(DataName);                        
        }



        /// <summary>
        /// Casts the lookup's result, so an entity name that yields a plain VIOLATION_CASE instead
        /// of this subclass throws InvalidCastException here.
        /// </summary>
        public static ONK_VIOLATION_CASE GetInstance(bool isNew =true, Apartment apartment=null)
        {
            if (apartment == null)
                return (ONK_VIOLATION_CASE)GetInstance(_Entity,isNew);
            else
               return (ONK_VIOLATION_CASE)apartment.GetInstance(_Entity, isNew);

        }

        public static ONK_VIOLATION_CASE GetInstance(object primaryKey, Apartment apartment=null)
        {
            if (apartment == null)
                return (ONK_VIOLATION_CASE)GetInstance(_Entity, primaryKey);
            else
               return (ONK_VIOLATION_CASE)apartment.GetInstance(_Entity, primaryKey);

        }

	}
}
