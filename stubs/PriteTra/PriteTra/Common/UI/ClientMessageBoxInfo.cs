// Stand-in for the platform (not in the repository): a message box the server asks the client to show
// (the object of a "GenerateMessageBoxOnClient" process), and its buttons (the WinForms values).
namespace PriteTra.Common.UI
{
    public enum MessageBoxButtons
    {
        OK = 0,
        OKCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5
    }

    [System.Serializable]
    public class ClientMessageBoxInfo
    {
        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
    }
}
