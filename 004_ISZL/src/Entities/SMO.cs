/*
 * Declares the SMO entity as an ORGANIZATION under its own entity name. It inherits the key, name,
 * code and the name-checking DefineCommands, which adds nothing for this name. It adds a reference
 * column name for queries, a DataType built from the entity name, and the usual factory hooks and
 * hiding GetInstance overloads.
 */
using System;
using System.Runtime.Serialization;

using PriteTra;
using PriteTra.Common;
using PriteTra.Description;

namespace ISZL.Entities
{
    using Expression = PriteTra.Expression; // the platform's, not ISZL.Expression
    /// <summary>
    /// СМО
    /// </summary>
    [Serializable]
    public class SMO : ORGANIZATION
    {
        /// <summary>
        /// _Entity here is SMO's own constant, not ORGANIZATION's. Because it is a compile-time
        /// const, it is available even though it is declared after this field.
        /// </summary>
        public static readonly DataType DataType = new DataType(_Entity);
        public const string pF_002_Smo = "F_002_Smo"; // СМО

        public new const string ObjectDescription = "СМО";
        public new const string _Entity = "ISZL.SMO";

        public static readonly Expression.StepString sipF_002_Smo = new Expression.StepString(pF_002_Smo);

        public SMO() : base(_Entity) { }
        protected SMO(string DataName) : base(DataName) { }
        protected SMO(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected SMO(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new SMO(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new SMO(DataName);
        }

        /// <summary>
        /// Hides ORGANIZATION.GetInstance so that calls through SMO ask for the ISZL.SMO entity;
        /// calls through ORGANIZATION still ask for the base entity.
        /// </summary>
        public new static SMO GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (SMO)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (SMO)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// Applies the same apartment rule when loading by primary key, and the result is cast to
        /// SMO.
        /// </summary>
        public new static SMO GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (SMO)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (SMO)apartment.GetInstance(_Entity, primaryKey);
            }
        }
    }

}
