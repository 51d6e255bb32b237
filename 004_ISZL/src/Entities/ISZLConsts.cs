/*
 * Defines the constant key "IsolatedSave" under a nested ConnectionStrings class.
 */
namespace ISZL.Entities;

public static class ISZLConsts
{
    public static class ConnectionStrings
    {
        public const string IsolatedSave = "IsolatedSave";
    }
}
