/*
 * Specializes an inherited insurance-agent entity of the same name under this module's own entity
 * name, and redeclares the Organization reference and its path with new. GetInstance resolves that
 * name globally or through an Apartment. Initialize fills the organization of each record it
 * initializes from the local configuration, but only when one is configured.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using PriteTra;
using PriteTra.Sql;
using VCLib.Common;
using VCLib.Entities;
using ZENDEZO.Entities;

namespace ISZL.Entities
{
    [Serializable]
    public partial class DICT_INSURANCE_AGENT : ZENDEZO.Entities.DICT_INSURANCE_AGENT
    {
        public const string pOrganization = "Organization";
        /// <summary>
        /// Hides the inherited path of the same name; the Organization property below indexes
        /// Fields with this StepString and not with the plain string.
        /// </summary>
        public new static readonly StepString sipOrganization = new StepString(pOrganization);

        public DICT_INSURANCE_AGENT() : base(_Entity) { }
        protected DICT_INSURANCE_AGENT(string DataName) : base(DataName) { }
        protected DICT_INSURANCE_AGENT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected DICT_INSURANCE_AGENT(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new DICT_INSURANCE_AGENT(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new DICT_INSURANCE_AGENT(DataName);
        }

        public new const string ObjectDescription = "Реестр страховых представителей";
        public new const string _Entity = "ISZL.DICT_INSURANCE_AGENT";

        public new static DICT_INSURANCE_AGENT GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_INSURANCE_AGENT)GetInstance(_Entity, isNew);
            else return (DICT_INSURANCE_AGENT)apartment.GetInstance(_Entity, isNew);
        }

        public new static DICT_INSURANCE_AGENT GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (DICT_INSURANCE_AGENT)GetInstance(_Entity, primaryKey);
            else return (DICT_INSURANCE_AGENT)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// This is redeclared with new, so access through a base-typed reference uses the inherited
        /// property instead.
        /// </summary>
        public new ORGANIZATION Organization
        {
            get { return (ORGANIZATION)Fields[sipOrganization].Value; }
            set { Fields[sipOrganization].Value = value; }
        }


        protected override void Initialize()
        {
            base.Initialize();

            // With no configured organization, both values stay as base.Initialize left them.
            // Otherwise the key field and the reference come from the same object, so they agree.
            if (LocalConfiguration.Organization != null)
            {
                OrganizationID.Value = LocalConfiguration.Organization.OrganizationID.Value;
                Organization = LocalConfiguration.Organization;
            }
        }
    }
}
