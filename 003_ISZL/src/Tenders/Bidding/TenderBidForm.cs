/*
 * Declares a large DataFormBase form with no methods: three state flags, twelve DbcTextBox fields,
 * four date boxes, twelve link boxes, three EmbeddedGrid fields, four ColumnHeaders, twenty-two
 * labels, two group boxes, three link labels, two check boxes, a button, a ToolTip and one tab
 * control with two pages.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;
using Controls.Grid;

namespace Tenders.Bidding
{
    public class TenderBidForm : DataFormBase
    {
        /// <summary>
        /// isLoading, isUpdating and isBusy are independent bools, so any combination of them can
        /// be true at once, and nothing here ties one to another.
        /// </summary>
        private bool isLoading;
        private bool isUpdating;
        private bool isBusy;
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private DbcTextBox textBox5;
        private VCLibDateBox dateBox1;
        private VCLibDateBox dateBox2;
        private VCLibLinkBox linkBox1;
        private VCLibLinkBox linkBox2;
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
        /// <summary>
        /// The ColumnHeader fields become list columns only once they are added to a list view's
        /// Columns collection, and no plain ListView is among this form's fields.
        /// </summary>
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private GroupBox groupBox1;
        private ColumnHeader columnHeader3;
        private DbcCheckBox checkBox1;
        private DbcTextBox textBox6;
        private EmbeddedGrid grid1;
        private VCLibDateBox dateBox3;
        private EmbeddedGrid grid2;
        private VCLibLinkBox linkBox3;
        private GroupBox groupBox2;
        private VCLibLinkBox linkBox4;
        private VCLibLinkBox linkBox5;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private VCLibLinkBox linkBox6;
        private DbcTextBox textBox7;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private VCLibDateBox dateBox4;
        private Label label15;
        private Label label16;
        private DbcTextBox textBox8;
        private VCLibLinkBox linkBox7;
        private Label label17;
        private VCLibLinkBox linkBox8;
        private Label label18;
        private ColumnHeader columnHeader4;
        private Button button1;
        private EmbeddedGrid grid3;
        private DbcTextBox textBox9;
        private Label label19;
        private VCLibLinkBox linkBox9;
        private LinkLabel linkLabel3;
        /// <summary>
        /// checkBox2 is a standard CheckBox, unlike the DbcCheckBox checkBox1.
        /// </summary>
        private CheckBox checkBox2;
        /// <summary>
        /// A ToolTip is a component rather than a control, so it is not a child in the Controls
        /// collection, and its text is attached to each control through SetToolTip.
        /// </summary>
        private ToolTip toolTip1;
        private Label label20;
        private VCLibLinkBox linkBox10;
        private DbcTextBox textBox10;
        private DbcTextBox textBox11;
        private DbcTextBox textBox12;
        private Label label21;
        private Label label22;
        private VCLibLinkBox linkBox11;
        private VCLibLinkBox linkBox12;
    }
}
