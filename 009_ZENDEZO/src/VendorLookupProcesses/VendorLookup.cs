/*
 * Holds constant names for a vendor-id lookup process and its parameter.
 */
namespace VendorLookupProcesses
{
    public class VendorLookup
    {
        public const string TryGetByVendorIdProcess = "TryGetByVendorIdProcess";
        public const string VendorIdParameter = "VendorIdParameter";
    }
}
