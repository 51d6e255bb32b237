/*
 * Declares a DataFormBase form with a tab control and tab page, a ListView with four column
 * headers, two text boxes, two labels and a timestamp.
 */
using System;
using System.Windows.Forms;


namespace App.Forms.History {
    public class HistoryForm : global::Forms.DataFormBase {
        /// <summary>
        /// Set from the local clock once per instance, when the form object is constructed.
        /// </summary>
        DateTime startTime = DateTime.Now;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private TextBox textBox1;
        private ColumnHeader columnHeader4;
        private TextBox textBox2;
        private Label label2;
    }
}
