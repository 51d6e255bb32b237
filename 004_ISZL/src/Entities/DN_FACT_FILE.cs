/*
 * Defines DN_FACT_FILE, a FILE subclass that adds header fields for a file of facts: version,
 * CODE_MO, ID, received date and time, DATA and FILENAME. Each property hands back the typed field
 * object stored in the inherited Fields collection under its constant name. Instances are created
 * or loaded by key through the static GetInstance overloads, and the framework builds typed copies
 * through the KernelGetObject overrides.
 */
namespace ISZL.Entities
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using PriteTra;
    using PriteTra.Common;
    using PriteTra.Common.Fields;
    using PriteTra.Description;
    using PriteTra.Expression;
    using VCLib.Entities;

    [Serializable]
    public class DN_FACT_FILE : FILE
    {
        /// <summary>
        /// Each plain constant is the Fields key for one attribute. Its "sia" StepString twin
        /// carries the same name for building Path objects, so the two must be renamed together.
        /// </summary>
        public const string aVERSION = "VERSION";
        public static readonly StepString siaVERSION = new StepString("VERSION");
        public const string aCODE_MO = "CODE_MO";
        public static readonly StepString siaCODE_MO = new StepString("CODE_MO");
        public const string aID = "ID";
        public static readonly StepString siaID = new StepString("ID");
        public const string aReceivedDate = "ReceivedDate";
        public static readonly StepString siaReceivedDate = new StepString("ReceivedDate");
        public const string aReceivedTime = "ReceivedTime";
        public static readonly StepString siaReceivedTime = new StepString("ReceivedTime");
        public const string aDATA = "DATA";
        public static readonly StepString siaDATA = new StepString("DATA");
        public const string aFILENAME = "FILENAME";
        public static readonly StepString siaFILENAME = new StepString("FILENAME");
        public const string ObjectDescription = "Файл фактов прохождения диспансерного наблюдения";
        public const string _Entity = "ISZL.DN_FACT_FILE";
        /// <summary>
        /// The name passed to base must match _Entity, because the GetInstance overloads look the
        /// entity up by that string.
        /// </summary>
        public DN_FACT_FILE() : base("ISZL.DN_FACT_FILE") { }

        protected DN_FACT_FILE(string DataName) : base(DataName) { }

        protected DN_FACT_FILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected DN_FACT_FILE(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// These overrides let the framework create DN_FACT_FILE objects instead of plain FILE
        /// objects, both when it builds one from a description and when it copies one by DataName.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) { return new DN_FACT_FILE(od, apartment, pkValue); }

        protected override BaseObject KernelGetObject() { return new DN_FACT_FILE(this.DataName); }

        /// <summary>
        /// Returns the StringField itself, so callers read and assign through .Value. The cast
        /// throws if another field type is registered under this name.
        /// </summary>
        public StringField VERSION
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (StringField)this.Fields[aVERSION];
            }
        }

        public StringField CODE_MO
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (StringField)this.Fields[aCODE_MO];
            }
        }

        public StringField ID
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (StringField)this.Fields[aID];
            }
        }

        public DateTimeField ReceivedDate
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (DateTimeField)this.Fields[aReceivedDate];
            }
        }

        /// <summary>
        /// ReceivedTime is a separate DateTimeField from ReceivedDate, so setting one leaves the
        /// other unchanged.
        /// </summary>
        public DateTimeField ReceivedTime
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (DateTimeField)this.Fields[aReceivedTime];
            }
        }

        public DateTimeField DATA
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (DateTimeField)this.Fields[aDATA];
            }
        }

        public StringField FILENAME
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (StringField)this.Fields[aFILENAME];
            }
        }
        /// <summary>
        /// Uses the global BaseObject registry when apartment is null, and the given Apartment
        /// otherwise. The static new hides FILE's factory, so callers get this type without
        /// casting.
        /// </summary>
        public static new DN_FACT_FILE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (DN_FACT_FILE)BaseObject.GetInstance(_Entity, isNew);
            }
            else
                return (DN_FACT_FILE)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads an existing file record by key under the same apartment rule. A result that is not
        /// DN_FACT_FILE makes the cast throw.
        /// </summary>
        public static new DN_FACT_FILE GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (DN_FACT_FILE)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
                return (DN_FACT_FILE)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
