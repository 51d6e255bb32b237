/*
 * A DataFormBase form that declares a DbcComboBoxTbl, two DbcTextBox fields, four labels, one
 * group box and a component container, with no methods.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Vendors.Entry
{
    public class VendorEntryForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private DbcComboBoxTbl comboBox1;
        private Label label2;
        private DbcTextBox textBox1;
        private GroupBox groupBox1;
        private DbcTextBox textBox2;
        private Label label3;
        private Label label4;
    }
}
