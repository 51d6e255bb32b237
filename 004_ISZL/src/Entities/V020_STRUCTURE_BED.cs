/*
 * Wraps one stored record of the ISZL.V020_STRUCTURE_BED entity as a typed object. The base data
 * object holds the field values, and each property here looks its field up by a name constant and
 * casts it to the concrete field type. Static GetInstance methods create or load records either
 * globally or through a given Apartment. The KernelGetObject overrides let the base type produce
 * instances of this class. DefineCommands attaches a default action that opens the record's form.
 */
using System;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Description.References;
using PriteTra.Expression;
using PriteTra.Expression.Internal;

namespace ISZL.Entities
{
    [Serializable]
    public partial class V020_STRUCTURE_BED : ISZLDataObject
    {
        #region Constructors
		
		/// <summary>
		/// Passes _Entity to the base, which binds a directly constructed object to this entity's
		/// name.
		/// </summary>
		public V020_STRUCTURE_BED() : base(_Entity)
        {
        }

		protected V020_STRUCTURE_BED( string DataName ) :base( DataName )
        {
        }
        #region Serialization
        protected V020_STRUCTURE_BED(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion
		protected V020_STRUCTURE_BED(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #endregion
		#region Defaults

       #endregion

        #region Methods

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Overrides the base factory to return this concrete class, so objects produced
            // through the hook expose the typed properties below.
            return new V020_STRUCTURE_BED(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new V020_STRUCTURE_BED(DataName);
        }

        // аттрибуты
        public IntField IDK_PR
        {
            // Each accessor indexes Fields by its name constant and casts the result. If a field
            // of a different type is stored under that name, the cast throws InvalidCastException.
            get { return (IntField) Fields[aIDK_PR]; }                   
        }
        public StringField K_PRNAME
        {
            get { return (StringField) Fields[aK_PRNAME]; }                   
        }
        public DateTimeField DATEBEG
        {
            get { return (DateTimeField) Fields[aDATEBEG]; }                   
        }
        public DateTimeField DATEEND
        {
            get { return (DateTimeField) Fields[aDATEEND]; }                   
        }
        // ссылки
        public STRUCTURE_BED StructureBed
        {
            // Unlike the attribute accessors, this returns the referenced object itself rather
            // than the field. A null Value gives null, because casting null to a reference type
            // succeeds.
            get { return (STRUCTURE_BED) Fields[pStructureBed].Value; }
			set { Fields[pStructureBed].Value = value; }
        }
	
		
	
        #endregion

        #region Collection Utiles

        //Получить новый экземпляр класса
        public new static V020_STRUCTURE_BED GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // With no apartment, the static base lookup creates the object; otherwise the given
            // apartment does, so the instance belongs to it. isNew is passed through unchanged.
            return apartment == null ? (V020_STRUCTURE_BED) GetInstance(_Entity, isNew) : (V020_STRUCTURE_BED)apartment.GetInstance(_Entity, isNew);
        }

        //Получить по идентификатору
        public new static V020_STRUCTURE_BED GetInstance(object primaryKey, Apartment apartment = null)
        {
             return apartment == null ? (V020_STRUCTURE_BED) GetInstance(_Entity, primaryKey) : (V020_STRUCTURE_BED)apartment.GetInstance(_Entity, primaryKey);
        }

        #endregion

        #region Overrides

        #endregion

        #region	Attributes
        /// <summary>
        /// These names are the keys into Fields. They must match the entity's attribute names, or
        /// the accessors above look up the wrong field.
        /// </summary>
        public const string aIDK_PR = "IDK_PR";
        public const string aK_PRNAME = "K_PRNAME";
        public const string aDATEBEG = "DATEBEG";
        public const string aDATEEND = "DATEEND";
        #endregion	//Attributes

        #region	References
        public const string pStructureBed = "StructureBed";

        #endregion //References
     
        #region Description

            public const string ObjectDescription = @"Классификатор профиля койки(V020)";
            public const string _Entity = "ISZL.V020_STRUCTURE_BED";

        #endregion

        #region Step variables

		public static readonly StepString siaIDK_PR = new StepString(@"IDK_PR");
		public static readonly StepString siaK_PRNAME = new StepString(@"K_PRNAME");
		public static readonly StepString siaDATEBEG = new StepString(@"DATEBEG");
		public static readonly StepString siaDATEEND = new StepString(@"DATEEND");
		public static readonly StepString sipStructureBed = new StepString("StructureBed");
	
		#endregion
		#region Commands
        public override void DefineCommands( CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            // Registers one command under OpenFormCommandName that runs an open-form process for
            // this object with the caller's context. It is filed under Actions and shown with an
            // icon resource taken from the named assembly.
            collection.AddToAll(ProcessCommand.CreateForObjectDefault(
                           OpenFormCommandName, 
                           VCLib.Processes.UI.OpenFormProcess.Create(this, false, context), 
                           ProcessCommandPurpose.Actions
                       ), "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");


        }
        #endregion
	}
}
