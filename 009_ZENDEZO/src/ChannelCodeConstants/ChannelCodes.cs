/*
 * Holds the channel code as one compile-time constant, so assemblies that reference it embed its
 * value.
 */
using AppealMoveConstants;
using AppealStatusConstants;
using ChannelCodeConstants;
using CallCenterProcesses;
using VendorLookupProcesses;
using CallCenterHowConstants;

namespace ChannelCodeConstants
{
    public static class ChannelCodes
    {
        public const string ChannelCode = "ZENDEZO";
    }
}
