/*
 * Declares a DataFormBase summary form with a VCLibDateBox, six DbcTextBox inputs, a VCLibLinkBox,
 * eight labels, three group boxes and a flag.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Summary {
    public class SummaryForm : global::Forms.DataFormBase {
        /// <summary>
        /// Explicitly false, the same value a bool field gets by default.
        /// </summary>
        private bool flag = false;
        private System.ComponentModel.IContainer components;
        private VCLibDateBox dateBox1;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private VCLibLinkBox linkBox1;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private DbcTextBox textBox5;
        private DbcTextBox textBox6;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

        private GroupBox groupBox3;
    }
}
