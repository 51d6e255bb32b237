/*
 * Declares a file record that derives from FILE and adds a date attribute plus references to a
 * user and an F003_MO record. Users, ObjectDescription, _Entity and GetInstance hide the inherited
 * members with new, and the GetInstance factories resolve this entity name either globally or
 * through a given Apartment.
 */
using System;
using System.Runtime.Serialization;
using VCLib.Expressions;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra;
using PriteTra.Common.Fields;
using PriteTra.Sql;
using VCLib.Common;
using VCLib.Entities;
using VCLib.SDProcessing;

namespace ISZL.Entities
{
    [Serializable]
    public class DICT_FILES : FILE
    {
        public const string aData = "Data";
        public static readonly StepString siaData = new StepString(aData);

        public const string pUsers = "Users";
        public static readonly StepString sipUsers = new StepString(pUsers);
        public const string pF003Mo = "F003Mo";
        public static readonly StepString sipF003Mo = new StepString(pF003Mo);

        /// <summary>
        /// The default constructor passes this class's _Entity, which hides the base constant, so a
        /// parameterless instance is created under this entity name.
        /// </summary>
        public DICT_FILES() : base(_Entity) { }
        protected DICT_FILES(string DataName) : base(DataName) { }
        protected DICT_FILES(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected DICT_FILES(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new DICT_FILES(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new DICT_FILES(DataName);
        }

        public DateTimeField Data { get { return (DateTimeField)Fields[aData]; } }

        /// <summary>
        /// This is hidden with new rather than overridden, so code that holds the object as FILE
        /// reaches the base Users and not this property.
        /// </summary>
        public new USERS Users
        {
            get { return (USERS)Fields[pUsers].Value; }
            set { Fields[pUsers].Value = value; }
        }

        public F003_MO F003Mo
        {
            get { return (F003_MO)Fields[pF003Mo].Value; }
            set { Fields[pF003Mo].Value = value; }
        }

        public new const string ObjectDescription = "Порядок маршрутизации";
        public new const string _Entity = "ISZL.DICT_FILES";

        /// <summary>
        /// GetInstance is hidden, not overridden, so a call written as FILE.GetInstance still
        /// resolves the base entity name; call it on DICT_FILES to get this type.
        /// </summary>
        public new static DICT_FILES GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_FILES)GetInstance(_Entity, isNew);
            else return (DICT_FILES)apartment.GetInstance(_Entity, isNew);
        }

        public new static DICT_FILES GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_FILES)GetInstance(_Entity, primaryKey);
            else return (DICT_FILES)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
