// Stand-in for the platform (not in the repository): the icon of a message shown to the user (the values of
// the WinForms icons, so they convert one to one).
namespace PriteTra.Common.UI
{
    public enum MessageBoxIcon
    {
        None = 0,
        Hand = 16,
        Error = 16,
        Warning = 48,
        Information = 64
    }
}
