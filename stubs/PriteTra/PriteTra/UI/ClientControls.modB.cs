// Stand-in for the platform (not in the repository): a loadable client module is asked before it loads whether it
// can (the main window leaves out a module that answers no).
namespace PriteTra
{
    public partial interface ILoadableClientModule
    {
        /// <summary>Whether the module loads for the signed-in user (false: it is left out).</summary>
        bool CanLoad();
    }
}
