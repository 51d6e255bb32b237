/*
 * Declares a DataFormBase payment form with a DbcTextBox, a VCLibLinkBox, a DbcComboBoxTbl, three
 * labels, a group box and a flag that starts false.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Payment {
    public class PaymentForm : global::Forms.DataFormBase {
        private bool flag = false;
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private VCLibLinkBox linkBox1;
        private DbcComboBoxTbl comboBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private GroupBox groupBox1;
    }
}
