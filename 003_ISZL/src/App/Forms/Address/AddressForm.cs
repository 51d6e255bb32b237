/*
 * Declares the controls of an address data form on DataFormBase: three DbcTextBox inputs, one
 * DbcComboBoxTbl and five labels.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Address {
    public class AddressForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private Label label2;
        private DbcTextBox textBox3;
        private Label label3;
        private Label label4;
        private DbcComboBoxTbl comboBox1;
        private Label label5;
    }
}
