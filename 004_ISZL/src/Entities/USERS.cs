/*
 * Extends the ZENDEZO USERS type with branch, post and organization references. It redirects the
 * type name to ISZL.USERS through new constants and new static GetInstance overloads. On
 * initialization a user is tied to the organization from LocalConfiguration. The overridden
 * OrganizationID, OrganizationCode and OrganizationType all derive from that Organization
 * reference. Because _Entity and GetInstance hide rather than override the base members, which one
 * is used depends on the static type at the call site.
 */
using PriteTra.Common;
using System;
using PriteTra.Expression;
using System.Runtime.Serialization;
using PriteTra.Description;
using VCLib.Entities;
using ZENDEZO.Entities;

namespace ISZL.Entities
{
    [Serializable]
    public class USERS : ZENDEZO.Entities.USERS
    {
        /// <summary>
        /// Built from _Entity, which inside this class resolves to the new constant below,
        /// ISZL.USERS, not the base class's value.
        /// </summary>
        public static readonly DataType DataType = new DataType(_Entity);
        #region constants

        public const string pBranch = "Branch";
        public const string pPost = "Post";
        public const string pOrganization = "Organization";
        public const string ObjectDescription = "Пользователи системы";
        /// <summary>
        /// Hides the base constant; code written against ZENDEZO.Entities.USERS still sees that
        /// class's own value.
        /// </summary>
        public new const string _Entity = "ISZL.USERS";
        public new const string EntityName = _Entity;
        #endregion
        public USERS() : base(_Entity) { }

        protected USERS(string DataName)
            : base(DataName) { }

        protected USERS(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue) { }

        protected USERS(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new USERS(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new USERS(DataName);
        }

        public BRANCH Branch
        {
            get { return (BRANCH)Fields[USERS.pBranch].Value; }
            set { Fields[USERS.pBranch].Value = value; }
        }

        public POST Post
        {
            get { return (POST)Fields[USERS.pPost].Value; }
            set { Fields[USERS.pPost].Value = value; }
        }

        public ORGANIZATION Organization
        {
            get { return (ORGANIZATION)Fields[USERS.pOrganization].Value; }
            set { Fields[USERS.pOrganization].Value = value; }
        }

        /// <summary>
        /// Hides the base overloads so calls through USERS request ISZL.USERS and get this type
        /// back; a bool argument selects this overload rather than a key lookup.
        /// </summary>
        public new static USERS GetInstance(bool isNew = true, Apartment apartment = null)
        {
			if (apartment != null)
				return (USERS)apartment.GetInstance(USERS._Entity, isNew);
			return (USERS)GetInstance(USERS._Entity, isNew);
		}

		public new static USERS GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment != null)
				return (USERS)apartment.GetInstance(USERS._Entity, primaryKey);
			return (USERS)GetInstance(USERS._Entity, primaryKey);
		}

		public static readonly StepString sipBranch = new StepString("Branch");

        public static readonly StepString sipPost = new StepString("Post");

        public static readonly StepString sipOrganization = new StepString("Organization");

        #region Protected Methods

        /// <summary>
        /// Base initialization runs first, then Organization is set from LocalConfiguration, so an
        /// initialized user points at the locally configured organization until changed.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            Organization = LocalConfiguration.Organization;
        }

        #endregion

        /// <summary>
        /// Both properties return null when Organization is null, through the null-conditional
        /// operator; otherwise they read the organization's OrganizationID and Code field values.
        /// </summary>
        public override Guid? OrganizationID => this.Organization?.OrganizationID.Value;

        public override string OrganizationCode => this.Organization?.Code.Value;

        public override ZENDEZO.Entities.OrganizationType OrganizationType
        {
            get
            {
                // The type comes from this record's own Organization.
                switch (this.Organization)
                {
                    case FOND t:
                        return ZENDEZO.Entities.OrganizationType.FOND;
                    case MO t:
                        return ZENDEZO.Entities.OrganizationType.MO;
                    case SMO t:
                        return ZENDEZO.Entities.OrganizationType.SMO;
                }

                // Reached when Organization is null, since type patterns never match null, or when
                // it is any other subtype; the OrganizationType value 0 is returned.
                return 0;
            }
        }
    }
}
