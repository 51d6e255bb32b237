/*
 * Declares a DataFormBase record editor. It has a tab control, two tab pages, a table layout
 * panel, three panels, a PanelForm, one DbcTextBox, four buttons and four labels.
 */
using System.Windows.Forms;

namespace App.Forms.RecordEditor {
    public class RecordEditorForm : global::Forms.DataFormBase {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Panels resolves by searching outward from App.Forms.RecordEditor through App.Forms and
        /// App to the global namespace. Moving this class to another namespace can therefore change
        /// which PanelForm type is meant.
        /// </summary>
        private Panels.PanelForm panelForm1;
        private System.Windows.Forms.Label label3;
        private PriteTra.UI.DbcTextBox textBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
    }
}
