// Stand-in for the platform (not in the repository): the context in which module feature settings ask
// their objects for attributes.
using PriteTra;

namespace VCLib
{
    public class ModuleFeatureSettingsContext : RequiredAttributeContext
    {
    }
}
