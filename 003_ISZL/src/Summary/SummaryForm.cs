/*
 * Defines a form built on Forms.DataFormBase that has only control fields and no methods of its
 * own: labels, link labels, link boxes, two date boxes, two group boxes, list column headers, two
 * text boxes and a two-page tab control. None of these fields is created, placed or given handlers
 * here.
 */
namespace Summary
{
	public class SummaryForm : Forms.DataFormBase
	{
		System.ComponentModel.IContainer components;
		System.Windows.Forms.Label label1;
		PriteTra.UI.VCLibLinkBox linkBox1;
		PriteTra.UI.VCLibDateBox dateBox1;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.Label label3;
		PriteTra.UI.VCLibDateBox dateBox2;
		System.Windows.Forms.GroupBox groupBox1;
		System.Windows.Forms.ColumnHeader columnHeader1;
		System.Windows.Forms.ColumnHeader columnHeader2;
		System.Windows.Forms.Label label4;
		System.Windows.Forms.LinkLabel linkLabel1;
		System.Windows.Forms.LinkLabel linkLabel2;
		System.Windows.Forms.Label label5;
		PriteTra.UI.VCLibLinkBox linkBox2;
		/// <summary>
		/// Two tab pages follow, but the fields do not record which controls sit on which page.
		/// </summary>
		System.Windows.Forms.TabControl tabControl1;
		System.Windows.Forms.TabPage tabPage1;
		System.Windows.Forms.TabPage tabPage2;
		System.Windows.Forms.GroupBox groupBox2;
		System.Windows.Forms.ColumnHeader columnHeader3;
		System.Windows.Forms.ColumnHeader columnHeader4;
		System.Windows.Forms.Label label6;
		System.Windows.Forms.LinkLabel linkLabel3;
		System.Windows.Forms.LinkLabel linkLabel4;
		PriteTra.UI.VCLibLinkBox linkBox3;
		System.Windows.Forms.Label label7;
		PriteTra.UI.DbcTextBox textBox1;
		PriteTra.UI.DbcTextBox textBox2;
	}
}
