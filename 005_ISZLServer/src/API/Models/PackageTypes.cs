using ISZL.Entities;

namespace ISZL.Server.API.Models
{
    /// <summary>
    /// One upload package type as the info API returns it: its code, the process that loads it and
    /// its description, the load mode, and the web alias of the entity it loads into.
    /// </summary>
    public class PackageTypes
    {
        public PackageTypes(PACKAGE_TYPE packageType, VCLib.WebApi.Holders.EntitiesWebAlias.Alias entityAlias)
        {
            Id = packageType.PrimaryKeyAsString;
            PackageType = packageType.PackageType.Value;
            ProcessName = packageType.ProcessName.Value;
            Description = packageType.ProcessDescription.Value;
            LoadMode = packageType.LoadMode.IsNull ? (int?)null : packageType.LoadMode.Value;
            Entity = entityAlias?.Name;
        }

        public string Id { get; set; }
        public string PackageType { get; set; }
        public string ProcessName { get; set; }
        public string Description { get; set; }
        public int? LoadMode { get; set; }
        /// <summary>
        /// The entity's default web alias, under which the API serves the loaded objects.
        /// </summary>
        public string Entity { get; set; }
    }
}
