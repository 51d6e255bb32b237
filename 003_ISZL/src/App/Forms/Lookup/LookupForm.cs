/*
 * Declares a DataFormBase lookup form. It holds two VCLibLinkBox fields, a VCLibDateBox, three
 * DbcComboBoxTbl lists, a DbcTextBox and seven labels.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Lookup {
    public class LookupForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private VCLibLinkBox linkBox1;
        private VCLibDateBox dateBox1;
        private VCLibLinkBox linkBox2;
        private DbcComboBoxTbl comboBox1;
        private DbcComboBoxTbl comboBox2;
        private DbcComboBoxTbl comboBox3;
        private DbcTextBox textBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;

        private Label label7;
    }
}
