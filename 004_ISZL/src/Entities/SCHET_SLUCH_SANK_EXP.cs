/*
 * Defines a small persistent entity that stores, in field Values, a link to a SCHET_SLUCH_SANK and
 * a link to an F004_EXPERT object, alongside its own identifier field. Instances are created or
 * loaded under _Entity by the GetInstance overloads, through BaseObject or a given Apartment.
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
    public class SCHET_SLUCH_SANK_EXP : ISZLDataObject
    {
        /// <summary>
        /// Field keys that the properties below look up in Fields by these exact strings.
        /// </summary>
        public const string aSchetSluchSankExpID = "SchetSluchSankExpID";
        public const string pSchetSluchSank = "SchetSluchSank";
        public const string pF004Expert = "F004Expert";
        public const string ObjectDescription = "Санкции экспертов по случаю";
        public const string _Entity = "ISZL.SCHET_SLUCH_SANK_EXP";
        public static readonly StepString siaSchetSluchSankExpID = new StepString(aSchetSluchSankExpID);
        public static readonly StepString sipSchetSluchSank = new StepString(pSchetSluchSank);
        public static readonly StepString sipF004Expert = new StepString(pF004Expert);

        /// <summary>
        /// Creates a fresh object bound to _Entity; the protected constructors serve
        /// KernelGetObject and deserialization.
        /// </summary>
        public SCHET_SLUCH_SANK_EXP() : base(_Entity)
        {
        }

        protected SCHET_SLUCH_SANK_EXP(string DataName) : base(DataName)
        {
        }

        protected SCHET_SLUCH_SANK_EXP(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected SCHET_SLUCH_SANK_EXP(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            // Returns this class for the given description, apartment and key.
            return new SCHET_SLUCH_SANK_EXP(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new SCHET_SLUCH_SANK_EXP(DataName);
        }

        public GuidField SchetSluchSankExpID
        {
            get
            {
                return (GuidField)Fields[aSchetSluchSankExpID];
            }
        }
        /// <summary>
        /// The getter casts the stored Value to SCHET_SLUCH_SANK and throws if another type is
        /// stored; the setter assigns without a check here.
        /// </summary>
        public SCHET_SLUCH_SANK SchetSluchSank
        {
            get
            {
                return (SCHET_SLUCH_SANK)Fields[pSchetSluchSank].Value;
            }
            set
            {
                Fields[pSchetSluchSank].Value = value;
            }
        }
        /// <summary>
        /// Same Value-based get and set, for an F004_EXPERT.
        /// </summary>
        public F004_EXPERT F004Expert
        {
            get
            {
                return (F004_EXPERT)Fields[pF004Expert].Value;
            }
            set
            {
                Fields[pF004Expert].Value = value;
            }
        }
        /// <summary>
        /// A bool argument, including the default true, binds here rather than to the key overload.
        /// </summary>
        public static SCHET_SLUCH_SANK_EXP GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_SANK_EXP)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            return (SCHET_SLUCH_SANK_EXP)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key through the apartment when one is given, otherwise through
        /// BaseObject; an object of another type makes the cast throw.
        /// </summary>
        public static SCHET_SLUCH_SANK_EXP GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_SANK_EXP)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            return (SCHET_SLUCH_SANK_EXP)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
