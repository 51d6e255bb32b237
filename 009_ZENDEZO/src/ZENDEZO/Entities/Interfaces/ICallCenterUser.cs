/*
 * Read-only organization id, code and OrganizationType of a call-center user; the id may be null.
 */
using System;

namespace ZENDEZO.Entities.Interfaces
{
    public interface ICallCenterUser
    {
        Guid? OrganizationID { get; }
        string OrganizationCode { get; }
        OrganizationType OrganizationType { get; }
    }
}
