/*
 * Declares two DbcTextBox fields, two labels and a component container on a DataFormBase form,
 * with no behavior of its own.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Contacts.Lookup
{
    public class ContactLookupForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private Label label1;
        private Label label2;
    }
}
