/*
 * Defines a violation record holding an identifier, Code and Name, each read from the inherited
 * Fields store by its string key and cast to its field type. Objects come from the GetInstance
 * overloads, which use a given Apartment or fall back to the inherited static lookup, and from the
 * KernelGetObject overrides that build this type. ONK_VIOLATION derives from it and keeps these
 * properties and step strings.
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
    public class VIOLATION: ISZLDataObject
    {
        #region Attributes

        /// <summary>
        /// Keys into Fields; siaViolationID, siaCode and siaName wrap the same strings as path
        /// steps.
        /// </summary>
        public const string aViolationID="ViolationID";
        public const string aCode="Code";
        public const string aName="Name";
        #endregion

        #region Child Links

        #endregion

        #region Child Collections

        #endregion

        public const string ObjectDescription="Нарушение";
        public const string _Entity="ISZL.VIOLATION";
        /// <summary>
        /// Fixed entity name; a subclass substitutes its own through the protected DataName
        /// constructor, as ONK_VIOLATION does.
        /// </summary>
        public VIOLATION() : base("ISZL.VIOLATION")
        {}

        protected VIOLATION(string DataName)
            : base(DataName)
        {}

        protected VIOLATION(IObjectDescription od,Apartment apartment,object pkValue)
            : base(od,apartment,pkValue)
        {}

        protected VIOLATION(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        /// <summary>
        /// A subclass that does not override this factory gets plain VIOLATION objects from it;
        /// ONK_VIOLATION overrides both forms.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new VIOLATION(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new VIOLATION(DataName);                        
        }

        #region Attribute Declarations

        /// <summary>
        /// Each property casts the stored field, so a field of another type throws
        /// InvalidCastException.
        /// </summary>
        public GuidField ViolationID
        {
            get { return (GuidField)Fields[aViolationID]; }
        }
        public StringField Code
        {
            get { return (StringField)Fields[aCode]; }
        }
        public StringField Name
        {
            get { return (StringField)Fields[aName]; }
        }
        #endregion

        #region Child Properties

        #endregion

        #region Child Collections

        #endregion

        /// <summary>
        /// Static, so not virtual: VIOLATION.GetInstance always looks up ISZL.VIOLATION, and a
        /// subclass needs overloads of its own to look up its own name.
        /// </summary>
        public static VIOLATION GetInstance(bool isNew =true, Apartment apartment=null)
        {
            if (apartment == null)
                return (VIOLATION)GetInstance(_Entity,isNew);
            else
               return (VIOLATION)apartment.GetInstance(_Entity, isNew);

        }

        public static VIOLATION GetInstance(object primaryKey, Apartment apartment=null)
        {
            if (apartment == null)
                return (VIOLATION)GetInstance(_Entity, primaryKey);
            else
               return (VIOLATION)apartment.GetInstance(_Entity, primaryKey);

        }
        #region Steps

        public static readonly StepString siaViolationID = new StepString(aViolationID);
        public static readonly StepString siaCode = new StepString(aCode);
        public static readonly StepString siaName = new StepString(aName);
        #endregion


	}
}
