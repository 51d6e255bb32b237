// Stand-in for the platform (not in the repository): more of the object base class (whether it was edited).
using System.Linq;

namespace PriteTra.Common
{
    public abstract partial class BaseObject
    {
        /// <summary>The object is new or a field of it was edited (deep: the same, the stand-in tracks fields only).</summary>
        public bool IsModified(bool deep)
        {
            return IsNew || Fields.Loaded().Any(f => f.WasEdited);
        }
    }
}
