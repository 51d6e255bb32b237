using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Validation;
using System;
using System.Runtime.Serialization;
using VCLib.Common;
using VCLib.Common.Localization;
using VCLib.Entities;

namespace ISZL.Entities
{
    [Serializable]
    public partial class VIOLATIONS_GROUP_SETTING: ISZLDataObject
    {
        #region Attributes

        /// <summary>
        /// Keys into Fields for the identifier, Name and the ChildAttributes string.
        /// </summary>
        public const string aViolationsGroupSettingID="ViolationsGroupSettingID";
        public const string aName="Name";
        public const string aChildAttributes="ChildAttributes";
        #endregion

        #region Child Links

        /// <summary>
        /// Three separate links under different keys, each to an ENTITIES object; the Entities,
        /// ViolationsEntities and ViolationCaseEntities properties read and write them.
        /// </summary>
        public const string pEntities="Entities";
        public const string pViolationsEntities="ViolationsEntities";
        public const string pViolationCaseEntities="ViolationCaseEntities";
        #endregion

        #region Child Collections

        /// <summary>
        /// Key of the child list of settings; InternalValidate validates this collection together
        /// with the object, and GetRequiredAttributes adds its required attributes in a validation
        /// context.
        /// </summary>
        public const string cViolationSettings="ViolationSettings";
        #endregion

        public const string ObjectDescription="Настройка среза нарушений";
        public const string _Entity="ISZL.VIOLATIONS_GROUP_SETTING";
        /// <summary>
        /// The value ends in Process and so differs from the identifier; code comparing against the
        /// string must use this constant's value.
        /// </summary>
        public const string ExportViolationGroupSettings="ExportViolationGroupSettingsProcess";
        /// <summary>
        /// Public constructor with the fixed entity name, which equals _Entity.
        /// </summary>
        public VIOLATIONS_GROUP_SETTING() : base("ISZL.VIOLATIONS_GROUP_SETTING")
        {}

        protected VIOLATIONS_GROUP_SETTING(string DataName)
            : base(DataName)
        {}

        protected VIOLATIONS_GROUP_SETTING(IObjectDescription od,Apartment apartment,object pkValue)
            : base(od,apartment,pkValue)
        {}

        protected VIOLATIONS_GROUP_SETTING(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        /// <summary>
        /// Returns this concrete type built from the given description, apartment and key.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new VIOLATIONS_GROUP_SETTING(od, apartment, pkValue);
        }

        /// <summary>
        /// Rebuilds under the current DataName so a subclass's data name carries over.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new VIOLATIONS_GROUP_SETTING(DataName);                        
        }

        #region Attribute Declarations

        /// <summary>
        /// Each attribute property casts the stored field, so a field of another type throws
        /// InvalidCastException.
        /// </summary>
        public GuidField ViolationsGroupSettingID
        {
            get { return (GuidField)Fields[aViolationsGroupSettingID]; }
        }
        public StringField Name
        {
            get { return (StringField)Fields[aName]; }
        }
        public StringField ChildAttributes
        {
            get { return (StringField)Fields[aChildAttributes]; }
        }
        #endregion

        #region Child Properties

        /// <summary>
        /// Setters write the linked object into the field's Value and getters cast it back to
        /// ENTITIES, so an empty link reads as null.
        /// </summary>
        public ENTITIES Entities
        {
            set { Fields[pEntities].Value = value; }
            get { return (ENTITIES)Fields[pEntities].Value; }
        }
        public ENTITIES ViolationsEntities
        {
            set { Fields[pViolationsEntities].Value = value; }
            get { return (ENTITIES)Fields[pViolationsEntities].Value; }
        }
        public ENTITIES ViolationCaseEntities
        {
            set { Fields[pViolationCaseEntities].Value = value; }
            get { return (ENTITIES)Fields[pViolationCaseEntities].Value; }
        }
        #endregion

        #region Child Collections

        /// <summary>
        /// No setter: callers work with the ChildList stored under the key rather than replacing
        /// it.
        /// </summary>
        public ChildList ViolationSettings
        {
            get { return (ChildList)Fields[cViolationSettings]; }
        }
        #endregion

        /// <summary>
        /// With no apartment this uses the inherited static lookup, otherwise the apartment's; the
        /// result is cast to this class.
        /// </summary>
        public static VIOLATIONS_GROUP_SETTING GetInstance(bool isNew =true, Apartment apartment=null)
        {
            if (apartment == null)
                return (VIOLATIONS_GROUP_SETTING)GetInstance(_Entity,isNew);
            else
               return (VIOLATIONS_GROUP_SETTING)apartment.GetInstance(_Entity, isNew);

        }

        public static VIOLATIONS_GROUP_SETTING GetInstance(object primaryKey, Apartment apartment=null)
        {
            if (apartment == null)
                return (VIOLATIONS_GROUP_SETTING)GetInstance(_Entity, primaryKey);
            else
               return (VIOLATIONS_GROUP_SETTING)apartment.GetInstance(_Entity, primaryKey);

        }


        /// <summary>
        /// Starts from the base set and, only in a validation context, adds under the
        /// ViolationSettings collection path every attribute that ISZL.VIOLATION_SETTING requires
        /// in that same context, so each child setting's required fields are requested along with
        /// this object's. In any other context the base set is returned unchanged. GetCollection
        /// takes the step string sicViolationSettings, not the raw key.
        /// </summary>
        public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
        {
            PathsCollection requiredAttributesCollection = base.GetRequiredAttributes(context);
            if (context is PriteTra.ValidationContext)
            {
                requiredAttributesCollection.GetCollection(sicViolationSettings).Add(BaseObject.GetRequiredAttributes("ISZL.VIOLATION_SETTING",context));
            }
            return requiredAttributesCollection;
        }

        #region Validate


        /// <summary>
        /// Override standard validation routine in case of necessity
        /// </summary>
        /// <param name="context">Validate context</param>
        protected override ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
        {
            // Base checks run first; Validate then adds the results for the ViolationSettings
            // collection to the same errors collection, which is returned holding both.
            ValidateErrorsCollection errors = base.InternalValidate(context);
            Validate(context, sicViolationSettings, errors);
            return errors;
        }
        #endregion


       
		/// <summary>
		/// Empty body that does not call the base, so whatever the base method would add to
		/// collection is not added for this type.
		/// </summary>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
		}

        #region Steps

        /// <summary>
        /// Step strings wrapping the keys above; sicViolationSettings is the one
        /// GetRequiredAttributes and InternalValidate use.
        /// </summary>
        public static readonly StepString siaViolationsGroupSettingID = new StepString(aViolationsGroupSettingID);
        public static readonly StepString siaName = new StepString(aName);
        public static readonly StepString siaChildAttributes = new StepString(aChildAttributes);
        public static readonly StepString sipEntities = new StepString(pEntities);
        public static readonly StepString sipViolationsEntities = new StepString(pViolationsEntities);
        public static readonly StepString sipViolationCaseEntities = new StepString(pViolationCaseEntities);
        public static readonly StepString sicViolationSettings = new StepString(cViolationSettings);
        #endregion


	}
}
