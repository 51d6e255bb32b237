/*
 * Declares the field set of a large DataFormBase form with no methods: a busy flag, twenty
 * DbcTextBox fields, six date boxes, eleven link boxes, a DbcComboBoxTbl, a DbcListView2, an
 * EmbeddedGrid, seven buttons, three link labels, twenty-six labels, three group boxes, two check
 * boxes and two tab controls. The controls carry no logic here, so any behavior on this form comes
 * from DataFormBase.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;
using Controls.Grid;

namespace Contracts.Editing
{
    public class ContractEditorForm : DataFormBase
    {
        /// <summary>
        /// busy is a plain bool rather than a lock. It can mark a step in progress on the UI
        /// thread, but it does not serialize work across threads.
        /// </summary>
        private bool busy;
        private System.ComponentModel.IContainer components;
        private VCLibDateBox dateBox1;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private DbcTextBox textBox5;
        private VCLibDateBox dateBox2;
        private VCLibDateBox dateBox3;
        private VCLibLinkBox linkBox1;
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
        private Label label12;
        private Label label13;
        private Label label14;
        private DbcTextBox textBox6;
        private GroupBox groupBox1;
        private Button button1;
        private EmbeddedGrid grid1;
        /// <summary>
        /// The tab pages are declared in order, tabPage1 and tabPage2 beside tabControl1 and
        /// tabPage3 and tabPage4 beside tabControl2. Page numbering continues across the two tab
        /// controls instead of restarting.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button button2;
        private DbcTextBox textBox7;
        private DbcTextBox textBox8;
        private DbcTextBox textBox9;
        private Button button3;
        private Label label15;
        private Label label16;
        private Label label17;
        private DbcTextBox textBox10;
        private Button button4;
        private DbcCheckBox checkBox1;
        private Button button5;
        private TabControl tabControl2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        /// <summary>
        /// listView1 is a DbcListView2 and is kept separate from the EmbeddedGrid grid1.
        /// </summary>
        private DbcListView2 listView1;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private DbcTextBox textBox11;
        private DbcTextBox textBox12;
        private Label label18;
        private GroupBox groupBox2;
        private VCLibLinkBox linkBox2;
        private VCLibDateBox dateBox4;
        private Label label19;
        private VCLibLinkBox linkBox3;
        private VCLibLinkBox linkBox4;
        private VCLibLinkBox linkBox5;
        private VCLibLinkBox linkBox6;
        private Label label20;
        private Label label21;
        private DbcTextBox textBox13;
        private VCLibDateBox dateBox5;
        private Label label22;
        /// <summary>
        /// checkBox2 is a standard WinForms CheckBox, unlike the DbcCheckBox checkBox1, so it
        /// offers only the stock CheckBox members.
        /// </summary>
        private CheckBox checkBox2;
        private GroupBox groupBox3;
        private Label label23;
        private DbcTextBox textBox14;
        /// <summary>
        /// comboBox1 is the only DbcComboBoxTbl on this form.
        /// </summary>
        private DbcComboBoxTbl comboBox1;
        private Label label24;
        private VCLibLinkBox linkBox7;
        private VCLibLinkBox linkBox8;
        private VCLibLinkBox linkBox9;
        private VCLibLinkBox linkBox10;
        private Label label25;
        private Button button6;
        private LinkLabel linkLabel3;
        private DbcTextBox textBox15;
        private Button button7;
        private VCLibDateBox dateBox6;
        private DbcTextBox textBox16;
        private DbcTextBox textBox17;
        private DbcTextBox textBox18;
        private DbcTextBox textBox19;
        private Label label26;
        private VCLibLinkBox linkBox11;
        private DbcTextBox textBox20;
    }
}
