/*
 * Holds only OncViolationId, which is Guid.Empty when unset.
 */
using System;

namespace ISZL.Server.API.Controllers
{
    public class OncViolation
    {
        public Guid OncViolationId;
    }
}
