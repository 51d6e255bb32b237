/*
 * Declares the controls of an invoice data form on DataFormBase. It holds two DbcComboBoxTbl
 * lists, two VCLibLinkBox fields, a VCLibDateBox, two DbcTextBox inputs and seven labels.
 */
using System.Windows.Forms;

namespace App.Forms.Invoice {
    public class InvoiceForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcComboBoxTbl comboBox1;
        private PriteTra.UI.DbcComboBoxTbl comboBox2;
        private PriteTra.UI.VCLibLinkBox linkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The form's only date input.
        /// </summary>
        private PriteTra.UI.VCLibDateBox dateBox1;
        private System.Windows.Forms.Label label4;
        private PriteTra.UI.DbcTextBox textBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private PriteTra.UI.DbcTextBox textBox2;
        private PriteTra.UI.VCLibLinkBox linkBox2;
        private System.Windows.Forms.Label label7;
    }
}
