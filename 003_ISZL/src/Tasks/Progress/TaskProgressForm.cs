/*
 * Declares two labels, one DbcTextBox and a component container on a DataFormBase form.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Tasks.Progress
{
    public class TaskProgressForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private DbcTextBox textBox1;
    }
}
