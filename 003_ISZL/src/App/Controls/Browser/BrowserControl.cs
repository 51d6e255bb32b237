/*
 * Defines a user control that wraps a WebBrowser and carries a flag and a delegate type for
 * callbacks that take one string.
 */
using System.Windows.Forms;

namespace App.Controls.Browser {
    public class BrowserControl : UserControl {
        private bool flag;
        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser;

        private delegate void StringCallback(string s);
    }
}
