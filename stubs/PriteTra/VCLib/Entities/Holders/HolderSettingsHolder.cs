// Stand-in for the platform (not in the repository): the holder of the holders' settings; in the stand-in
// the settings are the server's (ComponentInfo.GetParameterValue reads them), so it holds nothing itself.
using PriteTra.Common;
using VCLib.Common;

namespace VCLib.Entities.Holders
{
    public class HolderSettingsHolder : HolderBase
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "HolderSettingsHolder");
    }
}
