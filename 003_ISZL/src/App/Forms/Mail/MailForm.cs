/*
 * Declares a DataFormBase mail form. It has a button, two VCLibLinkBox fields, a DbcComboBoxTbl, a
 * VCLibDateBox, three DbcTextBox inputs, seven labels and a CodeTableBase reference.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Mail {
    public class MailForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Private and without an initializer, so it stays null until assigned.
        /// </summary>
        private Codes.Tables.CodeTableBase codeTable;
        private Button button1;
        private Label label1;
        private VCLibLinkBox linkBox1;
        private Label label2;
        private VCLibLinkBox linkBox2;
        private DbcComboBoxTbl comboBox1;
        private VCLibDateBox dateBox1;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
    }
}
