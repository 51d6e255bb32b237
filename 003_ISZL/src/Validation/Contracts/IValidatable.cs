/*
 * Defines a one-method contract for types that report whether they are valid.
 */
namespace Validation.Contracts
{
    public interface IValidatable
    {
        bool IsValid();
    }
}
