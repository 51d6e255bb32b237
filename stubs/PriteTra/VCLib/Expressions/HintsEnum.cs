// Stand-in for the platform (not in the repository): hints a query passes to the data layer.
using System;

namespace VCLib.Expressions.Queries
{
    [Flags]
    public enum HintsEnum
    {
        None = 0,
    }
}
