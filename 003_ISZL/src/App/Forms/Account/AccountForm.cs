/*
 * Declares the fields of an account data form built on DataFormBase. It has six DbcTextBox inputs
 * with their labels, four panels, a group box, a table layout panel, a button and a link label.
 */
using System.Windows.Forms;

namespace App.Forms.Account {
    public class AccountForm : global::Forms.DataFormBase {
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox textBox1;
        private PriteTra.UI.DbcTextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private PriteTra.UI.DbcTextBox textBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Protected rather than private, so forms derived from this one can reach this
        /// CodeTableBase reference directly. It has no initializer, so it is null until something
        /// assigns it.
        /// </summary>
        protected Codes.Tables.CodeTableBase Validator;
        private System.Windows.Forms.Label label7;
        private PriteTra.UI.DbcTextBox textBox4;
        private System.Windows.Forms.Label label8;
        private PriteTra.UI.DbcTextBox textBox5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private PriteTra.UI.DbcTextBox textBox6;
        /// <summary>
        /// This is a plain LinkLabel, not one of the PriteTra.UI controls used for the data fields.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
