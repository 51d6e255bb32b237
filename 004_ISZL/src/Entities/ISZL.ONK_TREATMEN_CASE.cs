/*
 * Declares a serializable data object whose values live in the inherited Fields store, reached by
 * the string keys held in the public constants. Typed attribute properties look a key up and cast
 * the stored field object; link properties read and write the linked object through that field's
 * Value; collection properties return the ChildList stored under each collection key. Instances
 * come from the static GetInstance overloads, which go through a given Apartment or else the
 * inherited static lookup, and the KernelGetObject overrides build this concrete type. New objects
 * start with DSONK and MTSTZ set to false, and the StepString fields wrap the same keys for use as
 * path steps.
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
using PriteTra.Common.Collections;

namespace ISZL.Entities
{
    [Serializable]
    public class ONK_TREATMEN_CASE: ISZLDataObject
    {
        #region Attributes

        /// <summary>
        /// Each value is the key its property passes to Fields, so a constant and its property must
        /// change together or the lookup reaches a different field or none.
        /// </summary>
        public const string aOnkTreatmenCaseID="OnkTreatmenCaseID";
        public const string aWEI="WEI";
        public const string aK_FR="K_FR";
        public const string aSOD="SOD";
        public const string aDATE_1="DATE_1";
        public const string aDATE_2="DATE_2";
        public const string aDS1="DS1";
        public const string aDiagnosis="Diagnosis";
        public const string aDSONK="DSONK";
        public const string aSTAD="STAD";
        public const string aDS1_T="DS1_T";
        public const string aONK_T="ONK_T";
        public const string aONK_N="ONK_N";
        public const string aONK_M="ONK_M";
        public const string aMTSTZ="MTSTZ";
        public const string aHEI="HEI";
        public const string aBSA="BSA";
        public const string aCODE_MES1="CODE_MES1";
        public const string aCODE_MES2="CODE_MES2";
        /// <summary>
        /// Key of the ChoiceField exposed by DN; the nested _DN class lists its integer choices 1,
        /// 2, 4 and 6, where 6, labelled as diagnostics and treatment together, equals the 2 and 4
        /// entries added.
        /// </summary>
        public const string chDN="DN";
        #endregion

        #region Child Links

        /// <summary>
        /// Keys of single-object links; pN002OnkStad through pN005OnkM and pN018OnkReas have no
        /// typed property in this class, so code reaches those links through Fields by name or
        /// through their step strings.
        /// </summary>
        public const string pV027DiseaseNatureClassification="V027DiseaseNatureClassification";
        public const string pV021Speciality="V021Speciality";
        public const string pN002OnkStad="N002OnkStad";
        public const string pN018OnkReas="N018OnkReas";
        public const string pN003OnkT="N003OnkT";
        public const string pN004OnkN="N004OnkN";
        public const string pN005OnkM="N005OnkM";
        public const string pOnkCompleteTreatmenCase="OnkCompleteTreatmenCase";
        #endregion

        #region Child Collections

        /// <summary>
        /// Keys of child collections; each is returned as a ChildList by the property of the same
        /// name.
        /// </summary>
        public const string cOnkAccompanyingDiseasess="OnkAccompanyingDiseasess";
        public const string cOnkDisgs="OnkDisgs";
        public const string cOnkProts="OnkProts";
        public const string cOnkNaprs="OnkNaprs";
        public const string cOnkConss="OnkConss";
        public const string cOnkTreatments="OnkTreatments";
        #endregion

        public const string ObjectDescription="Сведения о случае лечения онкологического заболевания";
        /// <summary>
        /// Holds the same string as the literal the parameterless constructor passes to the base;
        /// GetInstance passes _Entity, so both must change together.
        /// </summary>
        public const string _Entity="ISZL.ONK_TREATMEN_CASE";
        public ONK_TREATMEN_CASE() : base("ISZL.ONK_TREATMEN_CASE")
        {}

        /// <summary>
        /// Accepts any data name, so a subclass, or KernelGetObject() below, can build the object
        /// under a name other than the fixed one.
        /// </summary>
        protected ONK_TREATMEN_CASE(string DataName)
            : base(DataName)
        {}

        /// <summary>
        /// Builds an object bound to a description, an apartment and a primary-key value; the
        /// three-argument KernelGetObject uses it.
        /// </summary>
        protected ONK_TREATMEN_CASE(IObjectDescription od,Apartment apartment,object pkValue)
            : base(od,apartment,pkValue)
        {}

        /// <summary>
        /// Has the standard ISerializable constructor signature; it passes info and context on
        /// unchanged and adds no state of its own.
        /// </summary>
        protected ONK_TREATMEN_CASE(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        /// <summary>
        /// Factory override that returns this concrete type built from the given description,
        /// apartment and key, so code working through BaseObject gets an ONK_TREATMEN_CASE.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new ONK_TREATMEN_CASE(od, apartment, pkValue);
        }

        /// <summary>
        /// Rebuilds under the current DataName rather than the fixed entity name, so the data name
        /// this object was created with carries over to the new one.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new ONK_TREATMEN_CASE(DataName);                        
        }

        #region Attribute Declarations

        /// <summary>
        /// Each attribute property indexes Fields by its constant and casts the result: a stored
        /// field of another type throws InvalidCastException. The field object itself is returned,
        /// so callers read or set its Value, as Initialize does for DSONK and MTSTZ.
        /// </summary>
        public GuidField OnkTreatmenCaseID
        {
            get { return (GuidField)Fields[aOnkTreatmenCaseID]; }
        }
        public DecimalField WEI
        {
            get { return (DecimalField)Fields[aWEI]; }
        }
        public IntField K_FR
        {
            get { return (IntField)Fields[aK_FR]; }
        }
        public DecimalField SOD
        {
            get { return (DecimalField)Fields[aSOD]; }
        }
        public DateTimeField DATE_1
        {
            get { return (DateTimeField)Fields[aDATE_1]; }
        }
        public DateTimeField DATE_2
        {
            get { return (DateTimeField)Fields[aDATE_2]; }
        }
        public StringField DS1
        {
            get { return (StringField)Fields[aDS1]; }
        }
        public StringField Diagnosis
        {
            get { return (StringField)Fields[aDiagnosis]; }
        }
        public BoolField DSONK
        {
            get { return (BoolField)Fields[aDSONK]; }
        }
        public IntField STAD
        {
            get { return (IntField)Fields[aSTAD]; }
        }
        public IntField DS1_T
        {
            get { return (IntField)Fields[aDS1_T]; }
        }
        public IntField ONK_T
        {
            get { return (IntField)Fields[aONK_T]; }
        }
        public IntField ONK_N
        {
            get { return (IntField)Fields[aONK_N]; }
        }
        public IntField ONK_M
        {
            get { return (IntField)Fields[aONK_M]; }
        }
        public BoolField MTSTZ
        {
            get { return (BoolField)Fields[aMTSTZ]; }
        }
        public IntField HEI
        {
            get { return (IntField)Fields[aHEI]; }
        }
        public DecimalField BSA
        {
            get { return (DecimalField)Fields[aBSA]; }
        }
        public StringField CODE_MES1
        {
            get { return (StringField)Fields[aCODE_MES1]; }
        }
        public StringField CODE_MES2
        {
            get { return (StringField)Fields[aCODE_MES2]; }
        }
        public ChoiceField DN
        {
            get { return (ChoiceField)Fields[chDN]; }
        }
        #endregion

        #region Child Properties

        /// <summary>
        /// Setters store the linked object in the field's Value; getters cast it back, so an empty
        /// link reads as null and an object of another type throws InvalidCastException.
        /// </summary>
        public V027_DISEASE_NATURE_CLASSIFICATION V027DiseaseNatureClassification
        {
            set { Fields[pV027DiseaseNatureClassification].Value = value; }
            get { return (V027_DISEASE_NATURE_CLASSIFICATION)Fields[pV027DiseaseNatureClassification].Value; }
        }
        public V021_SPECIALITY V021Speciality
        {
            set { Fields[pV021Speciality].Value = value; }
            get { return (V021_SPECIALITY)Fields[pV021Speciality].Value; }
        }
        public ONK_COMPLETE_TREATMEN_CASE OnkCompleteTreatmenCase
        {
            set { Fields[pOnkCompleteTreatmenCase].Value = value; }
            get { return (ONK_COMPLETE_TREATMEN_CASE)Fields[pOnkCompleteTreatmenCase].Value; }
        }
        #endregion

        #region Child Collections

        /// <summary>
        /// Collection properties have no setter: callers work with the ChildList stored under the
        /// key rather than replacing it.
        /// </summary>
        public ChildList OnkAccompanyingDiseasess
        {
            get { return (ChildList)Fields[cOnkAccompanyingDiseasess]; }
        }
        public ChildList OnkDisgs
        {
            get { return (ChildList)Fields[cOnkDisgs]; }
        }
        public ChildList OnkProts
        {
            get { return (ChildList)Fields[cOnkProts]; }
        }
        public ChildList OnkNaprs
        {
            get { return (ChildList)Fields[cOnkNaprs]; }
        }
        public ChildList OnkConss
        {
            get { return (ChildList)Fields[cOnkConss]; }
        }
        public ChildList OnkTreatments
        {
            get { return (ChildList)Fields[cOnkTreatments]; }
        }
        #endregion

        /// <summary>
        /// With no apartment this calls the inherited static GetInstance, otherwise the apartment's
        /// own; the result is cast, so a lookup that yields another type throws
        /// InvalidCastException. GetInstance() with no arguments binds here with isNew true,
        /// because the other overload requires a primaryKey.
        /// </summary>
        public static ONK_TREATMEN_CASE GetInstance(bool isNew =true, Apartment apartment=null)
        {
            if (apartment == null)
                return (ONK_TREATMEN_CASE)GetInstance(_Entity,isNew);
            else
               return (ONK_TREATMEN_CASE)apartment.GetInstance(_Entity, isNew);

        }

        /// <summary>
        /// Loads by primary key, routed the same way as the overload above; a key held in a bool
        /// variable would bind to the isNew overload instead, so such a key must be passed typed as
        /// object.
        /// </summary>
        public static ONK_TREATMEN_CASE GetInstance(object primaryKey, Apartment apartment=null)
        {
            if (apartment == null)
                return (ONK_TREATMEN_CASE)GetInstance(_Entity, primaryKey);
            else
               return (ONK_TREATMEN_CASE)apartment.GetInstance(_Entity, primaryKey);

        }

        /// <summary>
        /// base.Initialize runs first and the two flags are set after it returns, so a new object
        /// starts with both false whatever the base step did to them.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            DSONK.Value = false;
            MTSTZ.Value = false;
        }
        #region Steps

        /// <summary>
        /// Step strings wrapping each key for building attribute paths; each wraps the constant
        /// whose name follows the si prefix, as VIOLATIONS_GROUP_SETTING does with
        /// sicViolationSettings in GetRequiredAttributes.
        /// </summary>
        public static readonly StepString siaOnkTreatmenCaseID = new StepString(aOnkTreatmenCaseID);
        public static readonly StepString siaWEI = new StepString(aWEI);
        public static readonly StepString siaK_FR = new StepString(aK_FR);
        public static readonly StepString siaSOD = new StepString(aSOD);
        public static readonly StepString siaDATE_1 = new StepString(aDATE_1);
        public static readonly StepString siaDATE_2 = new StepString(aDATE_2);
        public static readonly StepString siaDS1 = new StepString(aDS1);
        public static readonly StepString siaDiagnosis = new StepString(aDiagnosis);
        public static readonly StepString siaDSONK = new StepString(aDSONK);
        public static readonly StepString siaSTAD = new StepString(aSTAD);
        public static readonly StepString siaDS1_T = new StepString(aDS1_T);
        public static readonly StepString siaONK_T = new StepString(aONK_T);
        public static readonly StepString siaONK_N = new StepString(aONK_N);
        public static readonly StepString siaONK_M = new StepString(aONK_M);
        public static readonly StepString siaMTSTZ = new StepString(aMTSTZ);
        public static readonly StepString siaHEI = new StepString(aHEI);
        public static readonly StepString siaBSA = new StepString(aBSA);
        public static readonly StepString siaCODE_MES1 = new StepString(aCODE_MES1);
        public static readonly StepString siaCODE_MES2 = new StepString(aCODE_MES2);
        public static readonly StepString sichDN = new StepString(chDN);
        public static readonly StepString sipV027DiseaseNatureClassification = new StepString(pV027DiseaseNatureClassification);
        public static readonly StepString sipV021Speciality = new StepString(pV021Speciality);
        public static readonly StepString sipN002OnkStad = new StepString(pN002OnkStad);
        public static readonly StepString sipN018OnkReas = new StepString(pN018OnkReas);
        public static readonly StepString sipN003OnkT = new StepString(pN003OnkT);
        public static readonly StepString sipN004OnkN = new StepString(pN004OnkN);
        public static readonly StepString sipN005OnkM = new StepString(pN005OnkM);
        public static readonly StepString sipOnkCompleteTreatmenCase = new StepString(pOnkCompleteTreatmenCase);
        public static readonly StepString sicOnkAccompanyingDiseasess = new StepString(cOnkAccompanyingDiseasess);
        public static readonly StepString sicOnkDisgs = new StepString(cOnkDisgs);
        public static readonly StepString sicOnkProts = new StepString(cOnkProts);
        public static readonly StepString sicOnkNaprs = new StepString(cOnkNaprs);
        public static readonly StepString sicOnkConss = new StepString(cOnkConss);
        public static readonly StepString sicOnkTreatments = new StepString(cOnkTreatments);
        #endregion

        /// <summary>
        /// <b>Поводи обращения за медицинской помощью</b><br />
        /// </summary>
        public static class _DN
        {

            /// <summary>
            /// <b>Онконаблюдение</b><br />
            /// </summary>
            public const int _1=1;
            /// <summary>
            /// <b>Диагностика</b><br />
            /// </summary>
            public const int _2=2;
            /// <summary>
            /// <b>Лечение. Реабилитация. Паллиативная помощь </b><br />
            /// </summary>
            public const int _4=4;
            /// <summary>
            /// <b>Диагностика и лечение</b><br />
            /// </summary>
            public const int _6=6;
        }
    }
}
