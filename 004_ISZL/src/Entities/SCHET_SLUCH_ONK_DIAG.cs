/*
 * Defines a persistent entity whose date, integer, boolean and choice values live in the base
 * Fields collection under the string keys below. The SchetSluchOnk property stores a
 * SCHET_SLUCH_ONK in a field's Value. The GetInstance overloads create or load instances under
 * _Entity, through BaseObject or a given Apartment.
 */
using System;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Database;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Serialization;

namespace ISZL.Entities
{
    [Serializable]
    public class SCHET_SLUCH_ONK_DIAG : ISZLDataObject
    {
        /// <summary>
        /// Keys for the scalar fields; each property looks them up by these exact strings on every
        /// access.
        /// </summary>
        public const string aSchetSluchOnkDiagID = "SchetSluchOnkDiagID";
        public const string aDIAG_DATE = "DIAG_DATE";
        public const string aDIAG_CODE = "DIAG_CODE";
        public const string aDIAG_RSLT = "DIAG_RSLT";
        public const string aREC_RSLT = "REC_RSLT";
        /// <summary>
        /// The ch-prefixed key names the field that DIAG_TIP returns as a ChoiceField.
        /// </summary>
        public const string chDIAG_TIP = "DIAG_TIP";
        public const string pN007OnkMrf = "N007OnkMrf";
        public const string pN010OnkIgh = "N010OnkIgh";
        public const string pN008OnkMrfRt = "N008OnkMrfRt";
        public const string pN011OnkIghRt = "N011OnkIghRt";
        public const string pSchetSluchOnk = "SchetSluchOnk";
        public const string ObjectDescription = "Диагностический блок";
        public const string _Entity = "ISZL.SCHET_SLUCH_ONK_DIAG";
        public static readonly StepString siaSchetSluchOnkDiagID = new StepString(aSchetSluchOnkDiagID);
        public static readonly StepString siaDIAG_DATE = new StepString(aDIAG_DATE);
        public static readonly StepString siaDIAG_CODE = new StepString(aDIAG_CODE);
        public static readonly StepString siaDIAG_RSLT = new StepString(aDIAG_RSLT);
        public static readonly StepString siaREC_RSLT = new StepString(aREC_RSLT);
        public static readonly StepString sichDIAG_TIP = new StepString(chDIAG_TIP);
        public static readonly StepString sipN007OnkMrf = new StepString(pN007OnkMrf);
        public static readonly StepString sipN010OnkIgh = new StepString(pN010OnkIgh);
        public static readonly StepString sipN008OnkMrfRt = new StepString(pN008OnkMrfRt);
        public static readonly StepString sipN011OnkIghRt = new StepString(pN011OnkIghRt);
        public static readonly StepString sipSchetSluchOnk = new StepString(pSchetSluchOnk);

        /// <summary>
        /// Integer codes 1 and 2 grouped under the DIAG_TIP name. Nothing in this class binds them
        /// to the field, so callers compare against them themselves.
        /// </summary>
        public static class _DIAG_TIP
        {
            public const int
                _1 = 1,
                _2 = 2;
        }

        public SCHET_SLUCH_ONK_DIAG() : base(_Entity)
        {
        }

        protected SCHET_SLUCH_ONK_DIAG(string DataName) : base(DataName)
        {
        }

        protected SCHET_SLUCH_ONK_DIAG(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Deserialization constructor; no state of its own is added, so the base restores
        /// everything.
        /// </summary>
        protected SCHET_SLUCH_ONK_DIAG(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns a SCHET_SLUCH_ONK_DIAG for the given description, apartment and key, built
        /// through the protected constructor.
        /// </summary>
        protected override BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            return new SCHET_SLUCH_ONK_DIAG(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            // The copy keeps this instance's DataName, not necessarily _Entity.
            return new SCHET_SLUCH_ONK_DIAG(DataName);
        }

        public GuidField SchetSluchOnkDiagID
        {
            get
            {
                return (GuidField)Fields[aSchetSluchOnkDiagID];
            }
        }
        /// <summary>
        /// The DateTimeField object itself is returned; its value is read and set through that
        /// object.
        /// </summary>
        public DateTimeField DIAG_DATE
        {
            get
            {
                return (DateTimeField)Fields[aDIAG_DATE];
            }
        }
        public IntField DIAG_CODE
        {
            get
            {
                return (IntField)Fields[aDIAG_CODE];
            }
        }
        public IntField DIAG_RSLT
        {
            get
            {
                return (IntField)Fields[aDIAG_RSLT];
            }
        }
        public BoolField REC_RSLT
        {
            get
            {
                return (BoolField)Fields[aREC_RSLT];
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException if the field stored under DIAG_TIP is not a
        /// ChoiceField.
        /// </summary>
        public ChoiceField DIAG_TIP
        {
            get
            {
                return (ChoiceField)Fields[chDIAG_TIP];
            }
        }
        /// <summary>
        /// Reads and writes a SCHET_SLUCH_ONK directly in the field's Value; a stored object of
        /// another type makes the getter's cast throw.
        /// </summary>
        public SCHET_SLUCH_ONK SchetSluchOnk
        {
            get
            {
                return (SCHET_SLUCH_ONK)Fields[pSchetSluchOnk].Value;
            }
            set
            {
                Fields[pSchetSluchOnk].Value = value;
            }
        }
        /// <summary>
        /// Uses the apartment when one is given, otherwise BaseObject.GetInstance. A bool argument
        /// binds here, so GetInstance(true) never reaches the key overload.
        /// </summary>
        public static SCHET_SLUCH_ONK_DIAG GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_ONK_DIAG)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            return (SCHET_SLUCH_ONK_DIAG)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Looks up by primary key through the same two paths, and throws InvalidCastException if
        /// an object of another type comes back.
        /// </summary>
        public static SCHET_SLUCH_ONK_DIAG GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_ONK_DIAG)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            return (SCHET_SLUCH_ONK_DIAG)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
