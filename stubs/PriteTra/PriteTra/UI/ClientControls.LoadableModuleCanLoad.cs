// Stand-in for the platform (not in the repository): a client module that may refuse to load for the user
// (the main window asks it before it adds the module's commands, and leaves the module out when it refuses).
namespace PriteTra
{
    public partial interface ILoadableClientModule
    {
        /// <summary>The module may load for the signed-in user (false: it refuses, having told the user why).</summary>
        bool CanLoad();
    }
}
