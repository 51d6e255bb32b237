/*
 * Defines the DN_FACT data object, a record with a GUID key, two dates, a creation date and links
 * to several other entities. All field access goes through the inherited Fields collection, keyed
 * by the string constants declared at the top. Instances come from the static GetInstance
 * overloads, which use either the global BaseObject registry or a given Apartment. The framework
 * calls back into KernelGetObject to build concrete instances. Initialize stamps the creation date
 * on new objects, and DefineCommands offers a single open-form command.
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
    using VCLib.Common;

    [Serializable]
    public partial class DN_FACT : ISZLDataObject
    {
        /// <summary>
        /// Each "a" constant names a scalar attribute in Fields, and its "sia" twin wraps the same
        /// name as a StepString so it can be used to build Path objects. Renaming one without the
        /// other would split lookups between two different field names.
        /// </summary>
        public const string aDnFactID = "DnFactID";
        public static readonly StepString siaDnFactID = new StepString("DnFactID");
        public const string aDATE_1 = "DATE_1";
        public static readonly StepString siaDATE_1 = new StepString("DATE_1");
        public const string aDATE_2 = "DATE_2";
        public static readonly StepString siaDATE_2 = new StepString("DATE_2");
        public const string aCreationDate = "CreationDate";
        public static readonly StepString siaCreationDate = new StepString("CreationDate");
        /// <summary>
        /// The "p" constants name reference attributes. Their properties below read and write
        /// Fields[name].Value and cast it to the linked entity type, rather than returning the
        /// field object.
        /// </summary>
        public const string pDnItem = "DnItem";
        public static readonly StepString sipDnItem = new StepString("DnItem");
        public const string pV009Result = "V009Result";
        public static readonly StepString sipV009Result = new StepString("V009Result");
        public const string pDS = "DS";
        public static readonly StepString sipDS = new StepString("DS");
        public const string pMO = "MO";
        public static readonly StepString sipMO = new StepString("MO");
        public const string pSchetSluch = "SchetSluch";
        public static readonly StepString sipSchetSluch = new StepString("SchetSluch");
        public const string pInsured = "Insured";
        public static readonly StepString sipInsured = new StepString("Insured");
        public const string pDnPresence = "DnPresence";
        public static readonly StepString sipDnPresence = new StepString("DnPresence");
        public const string pDnPresenceCalc = "DnPresenceCalc";
        public static readonly StepString sipDnPresenceCalc = new StepString("DnPresenceCalc");
        public const string ObjectDescription = "Факт прохождения ДН";
        public const string _Entity = "ISZL.DN_FACT";
        /// <summary>
        /// The string passed to base equals _Entity, which GetInstance also uses to resolve the
        /// type, so the two must stay identical.
        /// </summary>
        public DN_FACT() : base("ISZL.DN_FACT") { }

        protected DN_FACT(string DataName) : base(DataName) { }

        protected DN_FACT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected DN_FACT(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Both overrides return DN_FACT rather than the base type, so objects the framework builds
        /// from a description, or by cloning through DataName, keep this class's typed properties.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) { return new DN_FACT(od, apartment, pkValue); }

        protected override BaseObject KernelGetObject() { return new DN_FACT(this.DataName); }

        /// <summary>
        /// Returns the GuidField object itself, not its value, so callers read or assign through
        /// .Value. The cast throws InvalidCastException if the field registered under this name is
        /// of another field type.
        /// </summary>
        public GuidField DnFactID
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (GuidField)this.Fields[aDnFactID];
            }
        }

        public DateTimeField DATE_1
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (DateTimeField)this.Fields[aDATE_1];
            }
        }

        public DateTimeField DATE_2
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (DateTimeField)this.Fields[aDATE_2];
            }
        }

        public DateTimeField CreationDate
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (DateTimeField)this.Fields[aCreationDate];
            }
        }

        /// <summary>
        /// A null Value comes back as null, because a reference cast of null succeeds. A stored
        /// object of another type makes the cast throw.
        /// </summary>
        public DN_ITEM DnItem
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (DN_ITEM)this.Fields[pDnItem].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pDnItem].Value = value;
            }
        }

        public V009_RESULT V009Result
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (V009_RESULT)this.Fields[pV009Result].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pV009Result].Value = value;
            }
        }

        public MKB DS
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (MKB)this.Fields[pDS].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pDS].Value = value;
            }
        }

        public F003_MO MO
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (F003_MO)this.Fields[pMO].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pMO].Value = value;
            }
        }

        public SCHET_SLUCH SchetSluch
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (SCHET_SLUCH)this.Fields[pSchetSluch].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pSchetSluch].Value = value;
            }
        }

        public INSURED Insured
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (INSURED)this.Fields[pInsured].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pInsured].Value = value;
            }
        }

        public DN_PRESENCE DnPresence
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return (DN_PRESENCE)this.Fields[pDnPresence].Value;
            }

            [DebuggerNonUserCode, DebuggerStepThrough]
            set
            {
                this.Fields[pDnPresence].Value = value;
            }
        }
        /// <summary>
        /// Hides the base factory so callers get a typed DN_FACT. A null apartment falls back to
        /// the global BaseObject registry. Otherwise the given Apartment creates the object, so it
        /// belongs to that apartment's scope.
        /// </summary>
        public static new DN_FACT GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (DN_FACT)BaseObject.GetInstance(_Entity, isNew);
            }
            else
                return (DN_FACT)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key under the same apartment rule as the overload above. The cast
        /// throws if _Entity resolves to a class that is not DN_FACT.
        /// </summary>
        public static new DN_FACT GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (DN_FACT)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
                return (DN_FACT)apartment.GetInstance(_Entity, primaryKey);
        }

        protected override void Initialize()
        {
            // The base runs first, so any default it gives CreationDate is replaced by the
            // assignment below.
            base.Initialize();
            // .Date keeps only the day part, so a configured time of 14:35 is stored as 00:00 of
            // the same day.
            this.CreationDate.Value = LocalConfiguration.GetDateTime().Date;
        }

        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            // The bo, context and requestType arguments are not read, so every request gets this
            // same open-form command with the EditExisting purpose. The icon is looked up in
            // VCLib.Client by the given resource path.
            collection.AddToAll(
                ProcessCommand.CreateForObjectDefault(
                    BaseObject.OpenFormCommandName,
                    "COMMAND_OPEN_FORM",
                    ProcessCommandPurpose.EditExisting),
                "VCLib.Client",
                "VCLib.Client.DbControls.Icons.Properties.ico");
        }
    }
}
