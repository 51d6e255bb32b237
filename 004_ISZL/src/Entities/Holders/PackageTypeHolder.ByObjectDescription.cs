using PriteTra.Description;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ISZL.Entities.Holders
{
    public partial class PackageTypeHolder
    {
        /// <summary>
        /// Package types that load into the entity of the description (compared by its full name),
        /// with the same role check as GetPackageTypes.
        /// </summary>
        public IEnumerable<PACKAGE_TYPE> GetPackageTypesByBaseObjectDescription(IObjectDescription od)
        {
            return GetPackageTypes()
                .Where(x => x.Entities != null
                            && string.Equals(x.Entities.FullName, od.Name, StringComparison.OrdinalIgnoreCase))
                .ToList();
        }
    }
}
