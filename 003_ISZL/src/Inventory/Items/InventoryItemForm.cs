/*
 * Declares the controls of a DataFormBase form with no methods: two DbcTextBox fields, seven link
 * boxes, three date boxes, two DbcListView2 lists, fourteen labels, two group boxes, one link
 * label and one tab control with two pages.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Inventory.Items
{
    public class InventoryItemForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private VCLibLinkBox linkBox1;
        private VCLibLinkBox linkBox2;
        private VCLibLinkBox linkBox3;
        private VCLibLinkBox linkBox4;
        private VCLibDateBox dateBox1;
        private DbcTextBox textBox2;
        private VCLibLinkBox linkBox5;
        private VCLibDateBox dateBox2;
        private VCLibDateBox dateBox3;
        private VCLibLinkBox linkBox6;
        private VCLibLinkBox linkBox7;
        /// <summary>
        /// listView1 and listView2 are separate DbcListView2 instances, so each keeps its own items
        /// and selection.
        /// </summary>
        private DbcListView2 listView1;
        private DbcListView2 listView2;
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
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// tabControl1 is the only tab control on this form, and tabPage1 and tabPage2 are declared
        /// beside it.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private LinkLabel linkLabel1;
    }
}
