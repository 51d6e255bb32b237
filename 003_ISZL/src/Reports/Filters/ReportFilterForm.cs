/*
 * Declares a DataFormBase form with no methods. It holds a filterText string, a WinForms timer and
 * these controls: six DbcTextBox fields, one plain TextBox, two date boxes, four link boxes,
 * thirteen labels, three group boxes, three buttons and a plain ComboBox.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Reports.Filters
{
    public class ReportFilterForm : DataFormBase
    {
        private string filterText;
        private System.ComponentModel.IContainer components;
        private VCLibDateBox dateBox1;
        private VCLibLinkBox linkBox1;
        private VCLibLinkBox linkBox2;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private DbcTextBox textBox5;
        private VCLibDateBox dateBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private DbcTextBox textBox6;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button button1;
        private Button button2;
        private Label label12;
        /// <summary>
        /// textBox7 is a standard TextBox, unlike the DbcTextBox fields textBox1 to textBox6.
        /// </summary>
        private TextBox textBox7;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch the
        /// form's controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private GroupBox groupBox3;
        private ComboBox comboBox1;
        private Button button3;
        private VCLibLinkBox linkBox3;
        private Label label13;
        private VCLibLinkBox linkBox4;
    }
}
