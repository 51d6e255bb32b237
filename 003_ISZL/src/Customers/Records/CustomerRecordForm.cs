/*
 * Declares a DataFormBase form with a string recordKey, six DbcTextBox fields, one date box, two
 * buttons, eight labels, a group box and a CodeTableBase control.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;
using Codes.Tables;

namespace Customers.Records
{
    public class CustomerRecordForm : DataFormBase
    {
        private string recordKey;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private GroupBox groupBox1;
        private VCLibDateBox dateBox1;
        private Label label2;
        private DbcTextBox textBox1;
        private Label label3;
        private DbcTextBox textBox2;
        private Label label4;
        private Label label5;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private Label label6;
        private Label label7;
        private DbcTextBox textBox5;
        private Button button1;
        private Button button2;
        private DbcTextBox textBox6;
        private Label label8;
        /// <summary>
        /// codeTable1 is a CodeTableBase, so its static char array and char map are shared with
        /// every other CodeTableBase instance.
        /// </summary>
        private CodeTableBase codeTable1;
    }
}
