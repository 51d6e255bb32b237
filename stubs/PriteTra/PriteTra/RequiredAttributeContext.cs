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
        /// <summary>Where the validation is asked for (a form, a command...), when the caller says.</summary>
        public string Context { get; set; }
    }

    /// <summary>Validation before a command runs, in its context.</summary>
    public class CommandValidationContext : ValidationContext
    {
        public CommandValidationContext(string context) { Context = context; }
    }

    /// <summary>The attributes an object's GetStyle reads for a style type.</summary>
    public class StyleContext : RequiredAttributeContext
    {
        public StyleContext(string styleType) { StyleType = styleType; }

        public string StyleType { get; }
    }
}
