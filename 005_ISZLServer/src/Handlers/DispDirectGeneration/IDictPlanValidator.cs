using System.Collections.Generic;
using ISZL.Entities;

namespace ISZL.Server.Handlers.DispDirectGeneration
{
    /// <summary>
    /// A candidate row of the disp-direct generation that checks itself against the gender and
    /// age group quotas of a plan.
    /// </summary>
    public interface IDictPlanValidator<T>
    {
        /// <summary>
        /// Checks the item against the quotas. A Valid answer takes one place from the quota of
        /// the item's group; asking again for the same item gives the same answer and takes
        /// nothing more.
        /// </summary>
        DispDirectState IsValid(Dictionary<DICT_PLAN_PM_GROUP, int> dictPlanPmGroupsWithCounts, T item);
    }
}
