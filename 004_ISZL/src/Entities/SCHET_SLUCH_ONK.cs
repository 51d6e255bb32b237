/*
 * Defines a persistent entity whose state lives entirely in the base class's Fields collection,
 * looked up by the string keys declared below. Scalar values are exposed as typed field objects,
 * linked entities as the object held in a field's Value, and three child collections as ChildList
 * instances. The two static GetInstance overloads create or load instances under the _Entity name,
 * through either the shared BaseObject factory or a given Apartment. The KernelGetObject overrides
 * build instances of this class through the protected constructors.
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
    public class SCHET_SLUCH_ONK : ISZLDataObject
    {
        /// <summary>
        /// Field keys. The a-prefixed names select typed scalar fields, the p-prefixed names select
        /// fields whose Value holds another entity, and the c-prefixed names select child lists.
        /// Every property below looks up Fields by these exact strings on each access, so changing
        /// a string changes which field is read.
        /// </summary>
        public const string aSchetSluchOnkID = "SchetSluchOnkID";
        public const string aWEI = "WEI";
        public const string aK_FR = "K_FR";
        public const string aSOD = "SOD";
        public const string aDiagnosis = "Diagnosis";
        public const string aSTAD = "STAD";
        public const string aDS1_T = "DS1_T";
        public const string aONK_T = "ONK_T";
        public const string aONK_N = "ONK_N";
        public const string aONK_M = "ONK_M";
        public const string aMTSTZ = "MTSTZ";
        public const string aHEI = "HEI";
        public const string aBSA = "BSA";
        public const string pN002OnkStad = "N002OnkStad";
        public const string pN018OnkReas = "N018OnkReas";
        public const string pN003OnkT = "N003OnkT";
        public const string pN004OnkN = "N004OnkN";
        public const string pN005OnkM = "N005OnkM";
        public const string pSchetSluch = "SchetSluch";
        public const string cSchetSluchOnkDiags = "SchetSluchOnkDiags";
        public const string cSchetSluchOnkProts = "SchetSluchOnkProts";
        public const string cSchetUslOnks = "SchetUslOnks";
        /// <summary>
        /// Russian description text, meaning information about a case of treating an oncological
        /// disease.
        /// </summary>
        public const string ObjectDescription = "Сведения о случае лечения онкологического заболевания";
        /// <summary>
        /// Entity name that the public constructor passes to the base and that both GetInstance
        /// overloads ask the factory for.
        /// </summary>
        public const string _Entity = "ISZL.SCHET_SLUCH_ONK";
        /// <summary>
        /// StepString wrappers are built once at type load from the matching constants, so each one
        /// carries the same text as its key.
        /// </summary>
        public static readonly StepString siaSchetSluchOnkID = new StepString(aSchetSluchOnkID);
        public static readonly StepString siaWEI = new StepString(aWEI);
        public static readonly StepString siaK_FR = new StepString(aK_FR);
        public static readonly StepString siaSOD = new StepString(aSOD);
        public static readonly StepString siaDiagnosis = new StepString(aDiagnosis);
        public static readonly StepString siaSTAD = new StepString(aSTAD);
        public static readonly StepString siaDS1_T = new StepString(aDS1_T);
        public static readonly StepString siaONK_T = new StepString(aONK_T);
        public static readonly StepString siaONK_N = new StepString(aONK_N);
        public static readonly StepString siaONK_M = new StepString(aONK_M);
        public static readonly StepString siaMTSTZ = new StepString(aMTSTZ);
        public static readonly StepString siaHEI = new StepString(aHEI);
        public static readonly StepString siaBSA = new StepString(aBSA);
        public static readonly StepString sipN002OnkStad = new StepString(pN002OnkStad);
        public static readonly StepString sipN018OnkReas = new StepString(pN018OnkReas);
        public static readonly StepString sipN003OnkT = new StepString(pN003OnkT);
        public static readonly StepString sipN004OnkN = new StepString(pN004OnkN);
        public static readonly StepString sipN005OnkM = new StepString(pN005OnkM);
        public static readonly StepString sipSchetSluch = new StepString(pSchetSluch);
        public static readonly StepString sicSchetSluchOnkDiags = new StepString(cSchetSluchOnkDiags);
        public static readonly StepString sicSchetSluchOnkProts = new StepString(cSchetSluchOnkProts);
        public static readonly StepString sicSchetUslOnks = new StepString(cSchetUslOnks);

        /// <summary>
        /// Creates a fresh object bound to the _Entity name.
        /// </summary>
        public SCHET_SLUCH_ONK() : base(_Entity)
        {
        }

        /// <summary>
        /// Lets a caller bind the object to another data name; KernelGetObject() passes DataName
        /// back in here, so copies keep the name of the instance they came from.
        /// </summary>
        protected SCHET_SLUCH_ONK(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Builds an object for a given description, apartment and primary key value;
        /// KernelGetObject reaches it with those three arguments.
        /// </summary>
        protected SCHET_SLUCH_ONK(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Deserialization constructor; the class adds no state of its own, so everything restored
        /// comes from the base.
        /// </summary>
        protected SCHET_SLUCH_ONK(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns a new SCHET_SLUCH_ONK for the given description, apartment and key, so callers
        /// of this hook get this class rather than a base type.
        /// </summary>
        protected override BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            return new SCHET_SLUCH_ONK(od, apartment, pkValue);
        }

        /// <summary>
        /// Builds an empty object carrying this instance's DataName, which is _Entity unless the
        /// protected string constructor set another name.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new SCHET_SLUCH_ONK(DataName);
        }

        /// <summary>
        /// Returns the field object itself, not its value, so callers read and write through the
        /// GuidField. The cast throws InvalidCastException if the field stored under the key is of
        /// another type.
        /// </summary>
        public GuidField SchetSluchOnkID
        {
            get
            {
                return (GuidField)Fields[aSchetSluchOnkID];
            }
        }
        public DecimalField WEI
        {
            get
            {
                return (DecimalField)Fields[aWEI];
            }
        }
        public IntField K_FR
        {
            get
            {
                return (IntField)Fields[aK_FR];
            }
        }
        public DecimalField SOD
        {
            get
            {
                return (DecimalField)Fields[aSOD];
            }
        }
        public StringField Diagnosis
        {
            get
            {
                return (StringField)Fields[aDiagnosis];
            }
        }
        public IntField STAD
        {
            get
            {
                return (IntField)Fields[aSTAD];
            }
        }
        public IntField DS1_T
        {
            get
            {
                return (IntField)Fields[aDS1_T];
            }
        }
        public IntField ONK_T
        {
            get
            {
                return (IntField)Fields[aONK_T];
            }
        }
        public IntField ONK_N
        {
            get
            {
                return (IntField)Fields[aONK_N];
            }
        }
        public IntField ONK_M
        {
            get
            {
                return (IntField)Fields[aONK_M];
            }
        }
        public BoolField MTSTZ
        {
            get
            {
                return (BoolField)Fields[aMTSTZ];
            }
        }
        public IntField HEI
        {
            get
            {
                return (IntField)Fields[aHEI];
            }
        }
        public DecimalField BSA
        {
            get
            {
                return (DecimalField)Fields[aBSA];
            }
        }
        /// <summary>
        /// Reference properties work on the field's Value rather than on the field itself. The
        /// getter casts whatever object is stored there, so a value of another type makes the get
        /// throw. The setter passes the value straight through with no check here.
        /// </summary>
        public N002_OnkStad N002OnkStad
        {
            get
            {
                return (N002_OnkStad)Fields[pN002OnkStad].Value;
            }
            set
            {
                Fields[pN002OnkStad].Value = value;
            }
        }
        public N018_OnkReas N018OnkReas
        {
            get
            {
                return (N018_OnkReas)Fields[pN018OnkReas].Value;
            }
            set
            {
                Fields[pN018OnkReas].Value = value;
            }
        }
        public N003_OnkT N003OnkT
        {
            get
            {
                return (N003_OnkT)Fields[pN003OnkT].Value;
            }
            set
            {
                Fields[pN003OnkT].Value = value;
            }
        }
        public N004_OnkN N004OnkN
        {
            get
            {
                return (N004_OnkN)Fields[pN004OnkN].Value;
            }
            set
            {
                Fields[pN004OnkN].Value = value;
            }
        }
        public N005_OnkM N005OnkM
        {
            get
            {
                return (N005_OnkM)Fields[pN005OnkM].Value;
            }
            set
            {
                Fields[pN005OnkM].Value = value;
            }
        }
        /// <summary>
        /// Link to a SCHET_SLUCH, read and written through the field's Value in the same way as the
        /// links above.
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
        /// The child list is returned as the field object, so items are added or removed through
        /// that list; there is no setter.
        /// </summary>
        public ChildList SchetSluchOnkDiags
        {
            get
            {
                return (ChildList)Fields[cSchetSluchOnkDiags];
            }
        }
        public ChildList SchetSluchOnkProts
        {
            get
            {
                return (ChildList)Fields[cSchetSluchOnkProts];
            }
        }
        public ChildList SchetUslOnks
        {
            get
            {
                return (ChildList)Fields[cSchetUslOnks];
            }
        }
        /// <summary>
        /// With no apartment, the shared BaseObject.GetInstance is asked for a _Entity object;
        /// otherwise the apartment is asked, and isNew is passed on unchanged. An argument of type
        /// bool binds here, so GetInstance() or GetInstance(false) never reaches the primary-key
        /// overload.
        /// </summary>
        public static SCHET_SLUCH_ONK GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_ONK)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            return (SCHET_SLUCH_ONK)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key through the same two paths. A Guid argument, for example, binds
        /// here because only this overload takes object. The result is cast to SCHET_SLUCH_ONK,
        /// which throws if the factory returns another type.
        /// </summary>
        public static SCHET_SLUCH_ONK GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null)
                return (SCHET_SLUCH_ONK)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            return (SCHET_SLUCH_ONK)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
