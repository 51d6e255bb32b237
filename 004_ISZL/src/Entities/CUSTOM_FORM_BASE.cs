/*
 * Holds a custom-form base record for the data-object framework. String constants name its fields,
 * StepString copies of them serve as paths, and typed properties read and write those fields
 * through the Fields collection. Instances come from the GetInstance factories, either globally or
 * through a given Apartment, and the framework builds further ones through the KernelGetObject
 * overrides. Initialize puts the current user on each record it initializes.
 */
using System;

using System.Runtime.Serialization;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using PriteTra;
using VCLib.Expressions;
using PriteTra.Sql;
using VCLib.Common;
using VCLib.Entities;

namespace ISZL.Entities
{
    [Serializable]
    public partial class CUSTOM_FORM_BASE : ISZLDataObject
    {
        /// <summary>
        /// Names prefixed a are scalar attributes exposed as typed Field objects, names prefixed p
        /// are references whose Value holds a related entity, and each si static wraps one name as
        /// a StepString path.
        /// </summary>
        public const string aCustomFormBaseID = "CustomFormBaseID";
        public static readonly StepString siaCustomFormBaseID = new StepString(aCustomFormBaseID);

        public const string pPropertyCustomFormBase = "PropertyCustomFormBase";
        public static readonly StepString sipPropertyCustomFormBase = new StepString(pPropertyCustomFormBase);
        public const string pType = "Type";
        public static readonly StepString sipType = new StepString(pType);
        public const string pUsers = "Users";
        public static readonly StepString sipUsers = new StepString(pUsers);

        public CUSTOM_FORM_BASE() : base(_Entity) { }
        protected CUSTOM_FORM_BASE(string DataName) : base(DataName) { }
        protected CUSTOM_FORM_BASE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected CUSTOM_FORM_BASE(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Framework factory hook: it returns this concrete type, so records the framework creates
        /// through it are CUSTOM_FORM_BASE and not the base type.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new CUSTOM_FORM_BASE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new CUSTOM_FORM_BASE(DataName);
        }

        public GuidField CustomFormBaseID { get { return (GuidField)Fields[aCustomFormBaseID]; } }
        public PROPERTY_CUSTOM_FORM_BASE PropertyCustomFormBase
        {
            get { return (PROPERTY_CUSTOM_FORM_BASE)Fields[pPropertyCustomFormBase].Value; }
            set { Fields[pPropertyCustomFormBase].Value = value; }
        }
        public ENTITIES Type
        {
            get { return (ENTITIES)Fields[pType].Value; }
            set { Fields[pType].Value = value; }
        }
        public USERS Users
        {
            get { return (USERS)Fields[pUsers].Value; }
            set { Fields[pUsers].Value = value; }
        }
        public const string ObjectDescription = "Базовая сущность кастомной формы";
        public const string _Entity = "ISZL.CUSTOM_FORM_BASE";

        /// <summary>
        /// When apartment is null the lookup goes through the inherited static GetInstance,
        /// otherwise through that Apartment; a bool argument binds to this overload and a key of
        /// any other type binds to the next one.
        /// </summary>
        public static CUSTOM_FORM_BASE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (CUSTOM_FORM_BASE)GetInstance(_Entity, isNew);
            else return (CUSTOM_FORM_BASE)apartment.GetInstance(_Entity, isNew);
        }

        public static CUSTOM_FORM_BASE GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (CUSTOM_FORM_BASE)GetInstance(_Entity, primaryKey);
            else return (CUSTOM_FORM_BASE)apartment.GetInstance(_Entity, primaryKey);
        }

        protected override void Initialize()
        {
            base.Initialize();
            // This is set after base.Initialize, so the current user is the last value written and
            // wins over any Users value the base assigns.
            Users = LocalConfiguration.CurrentUser;
        }
    }
}
