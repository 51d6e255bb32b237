// Stand-in for the platform (not in the repository): whether two objects are the same record, as the schemas
// compare them (BaseObject.Equals(a, b)).
namespace PriteTra.Common
{
    public abstract partial class BaseObject
    {
        /// <summary>Both none, or the same record (entity and key).</summary>
        public static bool Equals(BaseObject a, BaseObject b) => ReferenceEquals(a, b) || (a != null && a.EqualsTo(b));
    }
}
