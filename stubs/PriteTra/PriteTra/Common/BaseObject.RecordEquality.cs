// Stand-in for the platform (not in the repository): two objects are the same when they are the same record (entity
// and key), whichever apartment holds them (e.g. the signed-in user's organisation and an insured's attachment's MO).
namespace PriteTra.Common
{
    public abstract partial class BaseObject
    {
        /// <summary>The same record (objects), else object.Equals (other values, nulls).</summary>
        public static new bool Equals(object a, object b)
        {
            return a is BaseObject x && b is BaseObject y ? x.EqualsTo(y) : object.Equals(a, b);
        }
    }
}
