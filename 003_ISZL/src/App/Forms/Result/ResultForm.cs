/*
 * Declares a DataFormBase result form. It has three VCLibLinkBox fields, four DbcTextBox inputs, a
 * plain CheckBox and a DbcCheckBox, two link labels, a group box, eight labels and two column
 * headers.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Result {
    public class ResultForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private VCLibLinkBox linkBox1;
        private Label label2;
        private CheckBox checkBox1;
        private GroupBox groupBox1;
        /// <summary>
        /// ColumnHeader objects appear only after they are added to a ListView's Columns
        /// collection.
        /// </summary>
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        private Label label3;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private VCLibLinkBox linkBox2;
        private Label label4;
        private Label label5;
        private Label label6;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private Label label7;
        private DbcTextBox textBox3;
        private Label label8;
        private DbcTextBox textBox4;
        private VCLibLinkBox linkBox3;
        private DbcCheckBox checkBox2;
    }
}
