/*
 * Declares the controls of a contact data form on DataFormBase. It holds a DbcListView2, five
 * DbcTextBox inputs, two VCLibLinkBox fields, two checkboxes, two link labels, a group box and
 * seven labels.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Contact {
    public class ContactForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private DbcListView2 listView1;
        private Label label1;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private Label label2;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private Label label3;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private Label label4;
        private DbcTextBox textBox5;
        private Label label5;
        private DbcCheckBox checkBox1;
        private Label label6;
        private VCLibLinkBox linkBox1;
        private GroupBox groupBox1;
        /// <summary>
        /// A plain CheckBox, unlike checkBox1, which is a DbcCheckBox.
        /// </summary>
        private CheckBox checkBox2;
        private Label label7;
        private VCLibLinkBox linkBox2;
    }
}
