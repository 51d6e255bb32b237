/*
 * Defines a persistent entity holding a date and an integer code in the base Fields collection,
 * plus a link to a SCHET_SLUCH_ONK kept in a field's Value. Instances are created or loaded under
 * the _Entity name by the GetInstance overloads, through BaseObject or a given Apartment.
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
    public class SCHET_SLUCH_ONK_PROT : ISZLDataObject
    {
        /// <summary>
        /// Field keys that the properties below look up in Fields by these exact strings.
        /// </summary>
        public const string aSchetSluchOnkProtID = "SchetSluchOnkProtID";
        public const string aD_PROT = "D_PROT";
        public const string aPROT = "PROT";
        public const string pN001OnkPrOt = "N001OnkPrOt";
        public const string pSchetSluchOnk = "SchetSluchOnk";
        /// <summary>
        /// Russian description text, meaning information about existing contraindications and
        /// refusals.
        /// </summary>
        public const string ObjectDescription = "Сведения об имеющихся противопоказаниях и отказах";
        public const string _Entity = "ISZL.SCHET_SLUCH_ONK_PROT";
        public static readonly StepString siaSchetSluchOnkProtID = new StepString(aSchetSluchOnkProtID);
        public static readonly StepString siaD_PROT = new StepString(aD_PROT);
        public static readonly StepString siaPROT = new StepString(aPROT);
        public static readonly StepString sipN001OnkPrOt = new StepString(pN001OnkPrOt);
        public static readonly StepString sipSchetSluchOnk = new StepString(pSchetSluchOnk);

        /// <summary>
        /// Creates a fresh object bound to _Entity; the protected constructors serve the
        /// KernelGetObject hooks and deserialization.
        /// </summary>
        public SCHET_SLUCH_ONK_PROT() : base(_Entity)
        {
        }

        protected SCHET_SLUCH_ONK_PROT(string DataName) : base(DataName)
        {
        }

        protected SCHET_SLUCH_ONK_PROT(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected SCHET_SLUCH_ONK_PROT(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns this class for the given description, apartment and key, so callers of the hook
        /// receive SCHET_SLUCH_ONK_PROT.
        /// </summary>
        protected override BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            return new SCHET_SLUCH_ONK_PROT(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            // The new object keeps this instance's DataName.
            return new SCHET_SLUCH_ONK_PROT(DataName);
        }

        public GuidField SchetSluchOnkProtID
        {
            get
            {
                return (GuidField)Fields[aSchetSluchOnkProtID];
            }
        }
        public DateTimeField D_PROT
        {
            get
            {
                return (DateTimeField)Fields[aD_PROT];
            }
        }
        /// <summary>
        /// PROT is returned as the IntField object, not as a number, so writes go through the
        /// field.
        /// </summary>
        public IntField PROT
        {
            get
            {
                return (IntField)Fields[aPROT];
            }
        }
        /// <summary>
        /// The getter casts the stored Value to SCHET_SLUCH_ONK and throws if another type is
        /// stored; the setter assigns without a check here.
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
        /// A bool argument, including the default, binds here. Without an apartment the shared
        /// BaseObject factory is used.
        /// </summary>
        public static SCHET_SLUCH_ONK_PROT GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_ONK_PROT)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            return (SCHET_SLUCH_ONK_PROT)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key, taking the apartment path when one is supplied; an object of
        /// another type makes the cast throw.
        /// </summary>
        public static SCHET_SLUCH_ONK_PROT GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_ONK_PROT)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            return (SCHET_SLUCH_ONK_PROT)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
