/*
 * Declares the controls of a report data form on DataFormBase. It holds three VCLibDateBox inputs,
 * seven VCLibLinkBox fields, two DbcTextBox inputs, fourteen labels, two group boxes and a link
 * label. It also has a tab control with two tab pages and two DbcListView2 lists.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Report {
    public class ReportForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private LinkLabel linkLabel1;
        private GroupBox groupBox1;
        private Label label1;
        private VCLibDateBox dateBox1;
        private VCLibDateBox dateBox2;
        private Label label2;
        private VCLibLinkBox linkBox1;
        private Label label3;
        private Label label4;
        private VCLibLinkBox linkBox2;
        private VCLibLinkBox linkBox3;
        private Label label5;
        private Label label6;
        private VCLibLinkBox linkBox4;
        private VCLibLinkBox linkBox5;
        private Label label7;
        private Label label8;
        private VCLibLinkBox linkBox6;
        private GroupBox groupBox2;
        private DbcTextBox textBox1;
        private Label label9;
        private VCLibDateBox dateBox3;
        private Label label10;
        private VCLibLinkBox linkBox7;
        private Label label11;
        private Label label12;
        private DbcTextBox textBox2;
        private Label label13;
        private Label label14;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DbcListView2 listView1;
        private TabPage tabPage2;
        private DbcListView2 listView2;
    }
}
