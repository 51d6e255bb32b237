// Stand-in for the platform (not in the repository): the holder of the platform's enumerations; a schema
// derives its own to add its enumerations.
using PriteTra.Common;

namespace PriteTra.Entities
{
    public class BaseEnumHolder : HolderBase
    {
        public BaseEnumHolder()
        {
        }
    }
}
