// Stand-in for the platform (not in the repository): the contexts in which an object is asked which
// attributes it needs (GetRequiredAttributes) and is validated (InternalValidate). Schemas derive their
// own contexts from RequiredAttributeContext.
namespace PriteTra
{
    public class RequiredAttributeContext
    {
    }

    public class ValidationContext : RequiredAttributeContext
    {
    }
}
