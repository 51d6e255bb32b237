/*
 * Declares the controls of a filter data form on DataFormBase. It holds seven DbcTextBox inputs, a
 * DbcComboBoxTbl, a DbcListView2, ten labels, three group boxes and a flag.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Filter {
    public class FilterForm : global::Forms.DataFormBase {
        /// <summary>
        /// Starts false explicitly, which is also the default a C# bool field gets.
        /// </summary>
        private bool flag = false;
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private DbcComboBoxTbl comboBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private DbcTextBox textBox5;
        private DbcTextBox textBox6;
        private DbcTextBox textBox7;
        private DbcListView2 listView1;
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
        private Label label9;

        private Label label10;
    }
}
