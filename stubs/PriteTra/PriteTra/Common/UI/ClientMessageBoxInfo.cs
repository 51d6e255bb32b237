// Stand-in for the platform (not in the repository): a message box the server asks the client to show
// (the object of a "GenerateMessageBoxOnClient" process), and its buttons (the values of the WinForms ones).
namespace PriteTra.Common.UI
{
    public enum MessageBoxButtons
    {
        OK = 0,
        Ok = OK,
        OKCancel = 1,
        YesNo = 4
    }
}

namespace PriteTra.Common
{
    using PriteTra.Common.UI;

    public class ClientMessageBoxInfo
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
    }
}
