/*
 * Declares a plain Form rather than a DataFormBase, holding two buttons and nine labels.
 */
using System.Windows.Forms;

namespace App.Forms.Dialog {
    public class MessageDialog : Form {
        private System.ComponentModel.IContainer components;
        private Button button1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Button button2;
    }
}
