/*
 * A DataFormBase form with a busy flag, four DbcTextBox fields, one link box, five labels and two
 * group boxes, and no methods.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Projects.Setup
{
    public class ProjectSetupForm : DataFormBase
    {
        /// <summary>
        /// busy is a plain bool, so it records state but does not serialize work across threads.
        /// </summary>
        private bool busy;
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private VCLibLinkBox linkBox1;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
    }
}
