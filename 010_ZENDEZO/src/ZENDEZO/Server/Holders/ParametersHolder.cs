/*
 * Adds three request steps to the base parameters holder that expose the current user's
 * organization ID, code and type. Every other step is passed to the base holder.
 */
using PriteTra.Expression;
using ZENDEZO.Entities;
using PriteTra;
using System;

namespace ZENDEZO.Server.Holders
{
    public class ParametersHolder : PriteTra.Server.Holders.ParametersHolder
    {
        public readonly static StepString StepCurrentOrganization = new StepString("CURRENT_ORGANIZATION");
        public readonly static StepString StepCurrentOrganizationCode = new StepString("CURRENT_ORGANIZATION_CODE");
        public readonly static StepString StepCurrentOrganizationType = new StepString("CURRENT_ORGANIZATION_TYPE");
        /// <summary>
        /// Steps are matched by object.Equals against the static StepString instances, so a step
        /// must compare equal to one of them.
        /// </summary>
        public override object GetRequestAttribute(ILexem step)
        {
            switch (step)
            {
                case var t when object.Equals(t, ParametersHolder.StepCurrentOrganization):
                    // With no current user this returns null.
                    return LocalConfiguration.CurrentUser?.OrganizationID; 
                case var t when object.Equals(t, ParametersHolder.StepCurrentOrganizationCode):
                    // With no current user this returns null.
                    return LocalConfiguration.CurrentUser?.OrganizationCode;
                case var t when object.Equals(t, ParametersHolder.StepCurrentOrganizationType):
                    // Falls back to OTHER when no user is present. The enum's name is returned as a
                    // string rather than the enum value.
                    OrganizationType orgType = (LocalConfiguration.CurrentUser?.OrganizationType) ?? OrganizationType.OTHER;
                    return (orgType.ToString() as object);
                default:
                    // Unmatched steps keep the base behaviour.
                    return base.GetRequestAttribute(step);
            }
        }
    }
}
