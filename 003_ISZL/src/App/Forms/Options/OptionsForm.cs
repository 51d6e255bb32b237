/*
 * Declares the controls of an options data form on DataFormBase. It holds a tab control, two tab
 * pages, two group boxes, a DbcListView2, eight DbcTextBox inputs, three DbcComboBoxTbl lists, two
 * DbcCheckBox controls, two link labels, five buttons and twelve labels.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Options {
    public class OptionsForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private Label label1;
        private GroupBox groupBox2;
        private DbcListView2 listView1;
        private DbcCheckBox checkBox1;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private TabPage tabPage2;
        private Button button1;
        private Label label2;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private DbcTextBox textBox5;
        private DbcTextBox textBox6;
        private DbcTextBox textBox7;
        private DbcTextBox textBox8;
        private DbcCheckBox checkBox2;
        private DbcComboBoxTbl comboBox1;
        private Label label3;
        private Button button2;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private DbcComboBoxTbl comboBox2;
        private Label label11;
        private DbcComboBoxTbl comboBox3;
        private Label label12;
        private Button button3;
        private Button button4;
        private Button button5;
        /// <summary>
        /// Field declaration order has no effect on layout. Where tabPage1 and tabPage2 appear
        /// depends on the code that adds them to this control's TabPages collection.
        /// </summary>
        private TabControl tabControl1;
    }
}
