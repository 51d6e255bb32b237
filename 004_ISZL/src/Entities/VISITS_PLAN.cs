/*
 * Represents a yearly visit plan record: one integer count per month, plus a year and a Guid key,
 * each exposed as a typed field looked up by name. Initialize sets all twelve month counts to zero
 * when an object is set up. CalculateAttribute supplies the computed cTotal attribute by adding
 * those twelve values, so a fresh plan totals 0. GetInstance creates or loads records either
 * through the static base lookup or a given Apartment, and KernelGetObject lets the base type
 * produce instances of this class. Name constants and StepString values repeat each attribute name
 * for lookups and paths.
 */
using System;
using System.Runtime.Serialization;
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
    public class VISITS_PLAN : ISZLDataObject
    {
        #region Constructors
		
		public VISITS_PLAN() : base(_Entity)
        {
        }

		protected VISITS_PLAN( string DataName ) :base( DataName )
        {
        }
        #region Serialization
        protected VISITS_PLAN(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion
		protected VISITS_PLAN(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #endregion
		#region Defaults

		/// <summary>
		/// Runs the base setup first, then sets every month to 0 so the total starts at a defined
		/// zero. Years and VisitsPlanID are left as the base leaves them.
		/// </summary>
		protected override void Initialize()
        {
            base.Initialize();
			this.January.Value=

(int) 0;
			this.February.Value=

(int) 0;
			this.March.Value=

(int) 0;
			this.April.Value=

(int) 0;
			this.May.Value=

(int) 0;
			this.June.Value=

(int) 0;
			this.July.Value=

(int) 0;
			this.August.Value=

(int) 0;
			this.September.Value=

(int) 0;
			this.October.Value=

(int) 0;
			this.November.Value=

(int) 0;
			this.December.Value=

(int) 0;
        }
       #endregion

        #region Methods

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            // Overrides the base factory to return this concrete class, so the month accessors
            // work on the objects it produces.
            return new VISITS_PLAN(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new VISITS_PLAN(DataName);
        }

        // аттрибуты
        public GuidField VisitsPlanID
        {
            // Each accessor indexes Fields by its constant and casts the result. If a field of
            // another type is stored under the same name, the cast throws InvalidCastException.
            get { return (GuidField) Fields[aVisitsPlanID]; }                   
        }
        public IntField Years
        {
            get { return (IntField) Fields[aYears]; }                   
        }
        public IntField January
        {
            get { return (IntField) Fields[aJanuary]; }                   
        }
        public IntField February
        {
            get { return (IntField) Fields[aFebruary]; }                   
        }
        public IntField March
        {
            get { return (IntField) Fields[aMarch]; }                   
        }
        public IntField April
        {
            get { return (IntField) Fields[aApril]; }                   
        }
        public IntField May
        {
            get { return (IntField) Fields[aMay]; }                   
        }
        public IntField June
        {
            get { return (IntField) Fields[aJune]; }                   
        }
        public IntField July
        {
            get { return (IntField) Fields[aJuly]; }                   
        }
        public IntField August
        {
            get { return (IntField) Fields[aAugust]; }                   
        }
        public IntField September
        {
            get { return (IntField) Fields[aSeptember]; }                   
        }
        public IntField October
        {
            get { return (IntField) Fields[aOctober]; }                   
        }
        public IntField November
        {
            get { return (IntField) Fields[aNovember]; }                   
        }
        public IntField December
        {
            get { return (IntField) Fields[aDecember]; }                   
        }
	
		
	
        #endregion

        #region Collection Utiles

        //Получить новый экземпляр класса
        public new static VISITS_PLAN GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // Without an apartment, the static base lookup creates the object; otherwise the given
            // apartment does. The cast to VISITS_PLAN assumes _Entity maps to this class.
            return apartment == null ? (VISITS_PLAN) GetInstance(_Entity, isNew) : (VISITS_PLAN)apartment.GetInstance(_Entity, isNew);
        }

        //Получить по идентификатору
        public new static VISITS_PLAN GetInstance(object primaryKey, Apartment apartment = null)
        {
             return apartment == null ? (VISITS_PLAN) GetInstance(_Entity, primaryKey) : (VISITS_PLAN)apartment.GetInstance(_Entity, primaryKey);
        }

        #endregion

        #region Overrides

		/// <summary>
		/// Only the cTotal attribute is handled here; every other calculated field falls through to
		/// the base implementation.
		/// </summary>
		protected override void CalculateAttribute(IObjectField of, StepString step)
        {
            if (of.Description.Name == acTotal)
            {
				
		// Adds the twelve month values and leaves out Years. For example, January 3, February 5
		// and all other months 0 give 8. The sum is plain int arithmetic, so a total past
		// int.MaxValue wraps unless the code is compiled in a checked context.
		int result = January.Value +
			February.Value +
			March.Value +
			April.Value +
			May.Value +
			June.Value +
			July.Value +
			August.Value +
			September.Value +
			October.Value +
			November.Value +
			December.Value ;

                of.Value = result;
                // Returning here stops the base implementation from handling cTotal after its
                // value has been set.
                return;
            }

            base.CalculateAttribute(of, step);
        }
        #endregion

        #region	Attributes
        public const string aVisitsPlanID = "VisitsPlanID";
        public const string aYears = "Years";
        public const string aJanuary = "January";
        public const string aFebruary = "February";
        public const string aMarch = "March";
        public const string aApril = "April";
        public const string aMay = "May";
        public const string aJune = "June";
        public const string aJuly = "July";
        public const string aAugust = "August";
        public const string aSeptember = "September";
        public const string aOctober = "October";
        public const string aNovember = "November";
        public const string aDecember = "December";
        /// <summary>
        /// cTotal has no typed accessor. Its value comes only from CalculateAttribute, which
        /// matches it by this name.
        /// </summary>
        public const string acTotal = "cTotal";
        #endregion	//Attributes

        #region	References

        #endregion //References
     
        #region Description

            public const string ObjectDescription = @"План посещений";
            public const string _Entity = "ISZL.VISITS_PLAN";

        #endregion

        #region Step variables

		/// <summary>
		/// Path objects for each attribute, including the computed cTotal. Their text must stay
		/// equal to the attribute name constants.
		/// </summary>
		public static readonly StepString siaVisitsPlanID = new StepString(@"VisitsPlanID");
		public static readonly StepString siaYears = new StepString(@"Years");
		public static readonly StepString siaJanuary = new StepString(@"January");
		public static readonly StepString siaFebruary = new StepString(@"February");
		public static readonly StepString siaMarch = new StepString(@"March");
		public static readonly StepString siaApril = new StepString(@"April");
		public static readonly StepString siaMay = new StepString(@"May");
		public static readonly StepString siaJune = new StepString(@"June");
		public static readonly StepString siaJuly = new StepString(@"July");
		public static readonly StepString siaAugust = new StepString(@"August");
		public static readonly StepString siaSeptember = new StepString(@"September");
		public static readonly StepString siaOctober = new StepString(@"October");
		public static readonly StepString siaNovember = new StepString(@"November");
		public static readonly StepString siaDecember = new StepString(@"December");
		public static readonly StepString siacTotal = new StepString(@"cTotal");
	
		#endregion
		#region Commands
        #endregion
	}
}
