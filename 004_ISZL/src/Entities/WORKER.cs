/*
 * Represents a staff member record with name parts, a full-name string, a Snils string and a child
 * collection of Posts, each read through Fields by name. Initialize fills Snils with a string of
 * spaces. Validation checks both the Posts children and the Snils value, and Snils is marked
 * required only when required attributes are requested for validation. GetInstance creates or
 * loads records globally or through a given Apartment, and KernelGetObject lets the base type
 * produce instances of this class.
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
    public partial class WORKER : ISZLDataObject
    {
        #region Constructors
		
		public WORKER() : base(_Entity)
        {
        }

		protected WORKER( string DataName ) :base( DataName )
        {
        }
        #region Serialization
        protected WORKER(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion
		protected WORKER(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #endregion
		#region Defaults

		protected override void Initialize()
        {
            base.Initialize();
			// Runs after the base setup, so this default replaces any Snils value the base
			// assigned. The default is a run of spaces, not null.
			this.Snils.Value=

(string) "              ";
        }
       #endregion

        #region Methods

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Overrides the base factory to return this class, so the typed accessors work on the
            // objects it produces.
            return new WORKER(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new WORKER(DataName);
        }

        // аттрибуты
        public GuidField WorkerID
        {
            get { return (GuidField) Fields[aWorkerID]; }                   
        }
        public StringField FirstName
        {
            get { return (StringField) Fields[aFirstName]; }                   
        }
        public StringField LastName
        {
            get { return (StringField) Fields[aLastName]; }                   
        }
        public StringField FatherName
        {
            get { return (StringField) Fields[aFatherName]; }                   
        }
        public StringField FIO
        {
            get { return (StringField) Fields[aFIO]; }                   
        }
        public StringField Snils
        {
            get { return (StringField) Fields[aSnils]; }                   
        }
        // коллекции подчиненных
        public ChildList Posts
        {
            // Returns the child list field itself. Its contents are checked through the sicPosts
            // path in InternalValidate.
            get { return (ChildList) Fields[cPosts]; }
        }	
		
	
        #endregion

        #region Collection Utiles

        //Получить новый экземпляр класса
        public new static WORKER GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // Without an apartment, the static base lookup is used; otherwise the apartment
            // creates the object. isNew is passed through unchanged.
            return apartment == null ? (WORKER) GetInstance(_Entity, isNew) : (WORKER)apartment.GetInstance(_Entity, isNew);
        }

        //Получить по идентификатору
        public new static WORKER GetInstance(object primaryKey, Apartment apartment = null)
        {
             return apartment == null ? (WORKER) GetInstance(_Entity, primaryKey) : (WORKER)apartment.GetInstance(_Entity, primaryKey);
        }

        #endregion

        #region Overrides

		protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
        {
            // Base validation runs first and its collection is reused, so errors from the steps
            // below are added to it rather than replacing it.
            var errors = base.InternalValidate(context);

            // Validates the Posts children and writes their errors into the same collection. The
            // Snils check's errors, reported against the siaSnils path, are then appended with
            // Join.
            Validate(context, sicPosts, errors);
            errors.Join(Common_Classes.SnilsValidation.Validate(this, siaSnils, Snils));

            return errors;
        }

		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection result = base.GetRequiredAttributes(context);

            // Snils is added only when the context is a ValidationContext; any other context gets
            // just the base list.
            if (context is ValidationContext)
            {
				result.Add(siaSnils);
            }
            return result;
        }

        #endregion

        #region	Attributes
        public const string aWorkerID = "WorkerID";
        public const string aFirstName = "FirstName";
        public const string aLastName = "LastName";
        public const string aFatherName = "FatherName";
        public const string aFIO = "FIO";
        public const string aSnils = "Snils";
        #endregion	//Attributes

        #region	References
        public const string cPosts = "Posts";

        #endregion //References
     
        #region Description

            public const string ObjectDescription = @"Сотрудник";
            public const string _Entity = "ISZL.WORKER";

        #endregion

        #region Step variables

		public static readonly StepString siaWorkerID = new StepString(@"WorkerID");
		public static readonly StepString siaFirstName = new StepString(@"FirstName");
		public static readonly StepString siaLastName = new StepString(@"LastName");
		public static readonly StepString siaFatherName = new StepString(@"FatherName");
		public static readonly StepString siaFIO = new StepString(@"FIO");
		public static readonly StepString siaSnils = new StepString(@"Snils");
		public static readonly StepString sicPosts = new StepString(@"Posts");
	
		#endregion
		#region Commands
        #endregion
	}
}
