/*
 * Declares a DataFormBase form with five DbcTextBox fields, seven labels and a component
 * container, and no methods or state beyond these controls.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Staff.Notes
{
    public class StaffNoteForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private Label label2;
        private DbcTextBox textBox3;
        private Label label3;
        private DbcTextBox textBox4;
        private Label label4;
        private Label label5;
        private Label label6;
        private DbcTextBox textBox5;
        private Label label7;
    }
}
