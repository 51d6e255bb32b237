/*
 * Defines a persistent entity whose codes, act date and number, amount, text values and two choice
 * fields live in the base Fields collection under the keys below. Three properties store linked
 * SCHET_SLUCH, SCHET_SLUCH_ACCOMPLISHED and SMO_ACT_ITEM objects in field Values. A ChildList
 * exposes related records. The GetInstance overloads create or load instances under _Entity,
 * through BaseObject or a given Apartment.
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
    public class SCHET_SLUCH_SANK : ISZLDataObject
    {
        /// <summary>
        /// Scalar field keys; each property looks them up by these exact strings on every access,
        /// so the strings must match the keys held in Fields.
        /// </summary>
        public const string aSchetSluchSankID = "SchetSluchSankID";
        public const string aS_CODE = "S_CODE";
        public const string aS_TIP = "S_TIP";
        public const string aDATE_ACT = "DATE_ACT";
        public const string aNUM_ACT = "NUM_ACT";
        public const string aS_OSN = "S_OSN";
        public const string aS_SUM = "S_SUM";
        public const string aEXPERT = "EXPERT";
        public const string aS_COM = "S_COM";
        public const string aIS_SANK = "IS_SANK";
        /// <summary>
        /// Choice field keys, read through S_IST and S_VID as ChoiceField objects.
        /// </summary>
        public const string chS_IST = "S_IST";
        public const string chS_VID = "S_VID";
        /// <summary>
        /// Keys for fields whose Value holds another entity.
        /// </summary>
        public const string pSchetSluch = "SchetSluch";
        public const string pF006ControlType = "F006ControlType";
        public const string pSchetSluchAccomplished = "SchetSluchAccomplished";
        public const string pSmoActItem = "SmoActItem";
        public const string pF014DenyReason = "F014DenyReason";
        public const string cSchetSluchSankExps = "SchetSluchSankExps";
        /// <summary>
        /// Russian description text, meaning a sanction on a case.
        /// </summary>
        public const string ObjectDescription = "Санкция по случаю";
        public const string _Entity = "ISZL.SCHET_SLUCH_SANK";
        public static readonly StepString siaSchetSluchSankID = new StepString(aSchetSluchSankID);
        public static readonly StepString siaS_CODE = new StepString(aS_CODE);
        public static readonly StepString siaS_TIP = new StepString(aS_TIP);
        public static readonly StepString siaDATE_ACT = new StepString(aDATE_ACT);
        public static readonly StepString siaNUM_ACT = new StepString(aNUM_ACT);
        public static readonly StepString siaS_OSN = new StepString(aS_OSN);
        public static readonly StepString siaS_SUM = new StepString(aS_SUM);
        public static readonly StepString siaEXPERT = new StepString(aEXPERT);
        public static readonly StepString siaS_COM = new StepString(aS_COM);
        public static readonly StepString siaIS_SANK = new StepString(aIS_SANK);
        public static readonly StepString sichS_IST = new StepString(chS_IST);
        public static readonly StepString sichS_VID = new StepString(chS_VID);
        public static readonly StepString sipSchetSluch = new StepString(pSchetSluch);
        public static readonly StepString sipF006ControlType = new StepString(pF006ControlType);
        public static readonly StepString sipSchetSluchAccomplished = new StepString(pSchetSluchAccomplished);
        public static readonly StepString sipSmoActItem = new StepString(pSmoActItem);
        public static readonly StepString sipF014DenyReason = new StepString(pF014DenyReason);
        public static readonly StepString sicSchetSluchSankExps = new StepString(cSchetSluchSankExps);

        /// <summary>
        /// Integer codes 1 to 4 grouped under the S_IST name; the class does not bind them to the
        /// field.
        /// </summary>
        public static class _S_IST
        {
            public const int
                _1 = 1,
                _2 = 2,
                _3 = 3,
                _4 = 4;
        }
        /// <summary>
        /// Integer codes 1 to 3 grouped under the S_VID name, likewise unbound by the class.
        /// </summary>
        public static class _S_VID
        {
            public const int
                _1 = 1,
                _2 = 2,
                _3 = 3;
        }

        /// <summary>
        /// Creates a fresh object bound to _Entity.
        /// </summary>
        public SCHET_SLUCH_SANK() : base(_Entity)
        {
        }

        protected SCHET_SLUCH_SANK(string DataName) : base(DataName)
        {
        }

        protected SCHET_SLUCH_SANK(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Deserialization constructor that adds no state beyond the base's.
        /// </summary>
        protected SCHET_SLUCH_SANK(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns a SCHET_SLUCH_SANK for the given description, apartment and key, built through
        /// the protected constructor.
        /// </summary>
        protected override BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            return new SCHET_SLUCH_SANK(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            // The copy carries this instance's DataName, which can differ from _Entity when the
            // string constructor was used.
            return new SCHET_SLUCH_SANK(DataName);
        }

        public GuidField SchetSluchSankID
        {
            get
            {
                return (GuidField)Fields[aSchetSluchSankID];
            }
        }
        /// <summary>
        /// S_CODE is a StringField, while S_TIP and S_OSN below are IntFields; each property
        /// returns the field object, not its value.
        /// </summary>
        public StringField S_CODE
        {
            get
            {
                return (StringField)Fields[aS_CODE];
            }
        }
        public IntField S_TIP
        {
            get
            {
                return (IntField)Fields[aS_TIP];
            }
        }
        public DateTimeField DATE_ACT
        {
            get
            {
                return (DateTimeField)Fields[aDATE_ACT];
            }
        }
        public StringField NUM_ACT
        {
            get
            {
                return (StringField)Fields[aNUM_ACT];
            }
        }
        public IntField S_OSN
        {
            get
            {
                return (IntField)Fields[aS_OSN];
            }
        }
        /// <summary>
        /// The DecimalField object is returned, so the amount keeps decimal precision when read or
        /// set through it.
        /// </summary>
        public DecimalField S_SUM
        {
            get
            {
                return (DecimalField)Fields[aS_SUM];
            }
        }
        public StringField EXPERT
        {
            get
            {
                return (StringField)Fields[aEXPERT];
            }
        }
        public StringField S_COM
        {
            get
            {
                return (StringField)Fields[aS_COM];
            }
        }
        /// <summary>
        /// IS_SANK is stored as an IntField, not a BoolField.
        /// </summary>
        public IntField IS_SANK
        {
            get
            {
                return (IntField)Fields[aIS_SANK];
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException if the field under S_IST is not a ChoiceField.
        /// </summary>
        public ChoiceField S_IST
        {
            get
            {
                return (ChoiceField)Fields[chS_IST];
            }
        }
        public ChoiceField S_VID
        {
            get
            {
                return (ChoiceField)Fields[chS_VID];
            }
        }
        /// <summary>
        /// Reads and writes a SCHET_SLUCH in the field's Value; a stored object of another type
        /// makes the getter throw.
        /// </summary>
        public SCHET_SLUCH SchetSluch
        {
            get
            {
                return (SCHET_SLUCH)Fields[pSchetSluch].Value;
            }
            set
            {
                Fields[pSchetSluch].Value = value;
            }
        }
        /// <summary>
        /// Same Value-based get and set, for a SCHET_SLUCH_ACCOMPLISHED.
        /// </summary>
        public SCHET_SLUCH_ACCOMPLISHED SchetSluchAccomplished
        {
            get
            {
                return (SCHET_SLUCH_ACCOMPLISHED)Fields[pSchetSluchAccomplished].Value;
            }
            set
            {
                Fields[pSchetSluchAccomplished].Value = value;
            }
        }
        /// <summary>
        /// Same Value-based get and set, for an SMO_ACT_ITEM.
        /// </summary>
        public SMO_ACT_ITEM SmoActItem
        {
            get
            {
                return (SMO_ACT_ITEM)Fields[pSmoActItem].Value;
            }
            set
            {
                Fields[pSmoActItem].Value = value;
            }
        }
        /// <summary>
        /// Returned as the field object with no setter, so entries are changed through the list.
        /// </summary>
        public ChildList SchetSluchSankExps
        {
            get
            {
                return (ChildList)Fields[cSchetSluchSankExps];
            }
        }
        /// <summary>
        /// Without an apartment, BaseObject.GetInstance is used; otherwise the apartment is. A bool
        /// argument binds here, so GetInstance(false) never reaches the key overload.
        /// </summary>
        public static SCHET_SLUCH_SANK GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_SANK)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            return (SCHET_SLUCH_SANK)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key through the same two paths. A Guid argument binds here because only
        /// this overload takes object. An object of another type makes the cast throw.
        /// </summary>
        public static SCHET_SLUCH_SANK GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_SANK)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            return (SCHET_SLUCH_SANK)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
