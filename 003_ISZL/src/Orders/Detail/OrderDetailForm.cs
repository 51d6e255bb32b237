/*
 * Declares three DbcTextBox fields, three labels and a component container on a DataFormBase form,
 * with no methods.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Orders.Detail
{
    public class OrderDetailForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private Label label2;
        private DbcTextBox textBox3;
        private Label label3;
    }
}
