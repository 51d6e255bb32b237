// Stand-in for the platform (not in the repository): the base schema's link box.
namespace PriteTra.UI
{
    /// <summary>
    /// The base schema's link box: a DbcLinkBox offering the stored objects of the linked entity (partial, so
    /// other pieces may add what their callers use).
    /// </summary>
    public partial class VCLibLinkBox : DbcLinkBox
    {
    }
}
