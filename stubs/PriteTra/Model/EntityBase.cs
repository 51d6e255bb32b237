// Stand-in for the platform (not in the repository): the base of the plain session model records.
using System;

namespace Model
{
    [Serializable]
    public abstract class EntityBase
    {
    }
}
