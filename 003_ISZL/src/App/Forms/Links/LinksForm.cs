/*
 * Declares a DataFormBase form made of five VCLibLinkBox fields, five DbcTextBox inputs, one
 * DbcCheckBox, five labels and a group box.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Links {
    public class LinksForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private VCLibLinkBox linkBox1;
        private VCLibLinkBox linkBox2;
        private VCLibLinkBox linkBox3;
        private VCLibLinkBox linkBox4;
        private DbcCheckBox checkBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private Label label5;
        private VCLibLinkBox linkBox5;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private DbcTextBox textBox5;

    }
}
