/*
 * Records one detected violation: an identifier, the detection date, an integer CaseState choice
 * and a link to the VIOLATION it refers to. Initialize gives new objects today's date and
 * CaseState 0 after the base has initialized them. DefineCommands is overridden with an empty body
 * and no base call, and ONK_VIOLATION_CASE inherits both behaviours. Instances come from
 * GetInstance through an Apartment or the inherited static lookup.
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
    public class VIOLATION_CASE: ISZLDataObject
    {
        #region Attributes

        /// <summary>
        /// Keys into Fields; chCaseState names the choice field whose integer values are the
        /// _CaseState constants.
        /// </summary>
        public const string aViolationCaseID="ViolationCaseID";
        public const string aViolationDetectDate="ViolationDetectDate";
        public const string chCaseState="CaseState";
        #endregion

        #region Child Links

        /// <summary>
        /// Key of the single link to a VIOLATION, read and written by the Violation property.
        /// </summary>
        public const string pViolation="Violation";
        #endregion

        #region Child Collections

        #endregion

        public const string ObjectDescription="Зафиксированное нарушение";
        public const string _Entity="ISZL.VIOLATION_CASE";
        public const string ChangeViolationCasesStatus="ChangeViolationCasesStatus";
        public VIOLATION_CASE() : base("ISZL.VIOLATION_CASE")
        {}

        protected VIOLATION_CASE(string DataName)
            : base(DataName)
        {}

        /// <summary>
        /// Builds an object bound to a description, apartment and key; the three-argument
        /// KernelGetObject uses it.
        /// </summary>
        protected VIOLATION_CASE(IObjectDescription od,Apartment apartment,object pkValue)
            : base(od,apartment,pkValue)
        {}

        protected VIOLATION_CASE(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new VIOLATION_CASE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new VIOLATION_CASE(DataName);                        
        }

        #region Attribute Declarations

        public GuidField ViolationCaseID
        {
            get { return (GuidField)Fields[aViolationCaseID]; }
        }
        public DateTimeField ViolationDetectDate
        {
            get { return (DateTimeField)Fields[aViolationDetectDate]; }
        }
        /// <summary>
        /// Integer choice; Initialize sets 0, and _CaseState lists the values 0 to 3.
        /// </summary>
        public ChoiceField CaseState
        {
            get { return (ChoiceField)Fields[chCaseState]; }
        }
        #endregion

        #region Child Properties

        /// <summary>
        /// Stores the linked object in the field's Value, so an ONK_VIOLATION can be assigned too;
        /// reading casts back to VIOLATION, so an empty link reads as null.
        /// </summary>
        public VIOLATION Violation
        {
            set { Fields[pViolation].Value = value; }
            get { return (VIOLATION)Fields[pViolation].Value; }
        }
        #endregion

        #region Child Collections

        #endregion

        /// <summary>
        /// Returns VIOLATION_CASE; ONK_VIOLATION_CASE hides this with overloads of the same shape
        /// that look up its own name.
        /// </summary>
        public static VIOLATION_CASE GetInstance(bool isNew =true, Apartment apartment=null)
        {
            if (apartment == null)
                return (VIOLATION_CASE)GetInstance(_Entity,isNew);
            else
               return (VIOLATION_CASE)apartment.GetInstance(_Entity, isNew);

        }

        public static VIOLATION_CASE GetInstance(object primaryKey, Apartment apartment=null)
        {
            if (apartment == null)
                return (VIOLATION_CASE)GetInstance(_Entity, primaryKey);
            else
               return (VIOLATION_CASE)apartment.GetInstance(_Entity, primaryKey);

        }

        /// <summary>
        /// base.Initialize runs first, then the two defaults; .Date drops the time part, so a clock
        /// reading of 14:35 becomes 00:00 of the same day.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            ViolationDetectDate.Value = LocalConfiguration.GetDateTime().Date;
            CaseState.Value = _CaseState._0;
        }
       
		/// <summary>
		/// Empty body that does not call the base, so whatever the base method would add to
		/// collection is not added for this type or for subclasses that keep this override.
		/// </summary>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
		}
        #region Steps

        /// <summary>
        /// Step strings wrapping the keys above for building attribute paths.
        /// </summary>
        public static readonly StepString siaViolationCaseID = new StepString(aViolationCaseID);
        public static readonly StepString siaViolationDetectDate = new StepString(aViolationDetectDate);
        public static readonly StepString sichCaseState = new StepString(chCaseState);
        public static readonly StepString sipViolation = new StepString(pViolation);
        #endregion

        /// <summary>
        /// Allowed CaseState values; new cases start at _0.
        /// </summary>
        public static class _CaseState
        {
            public const int _0 = 0;
            public const int _1 = 1;
            public const int _2 = 2;
            public const int _3 = 3;
        }
	}
}
