/*
 * Declares a DataFormBase schedule form with two VCLibDateBox inputs, three DbcTextBox inputs, a
 * DbcCheckBox, five labels, two group boxes and a flag that starts false.
 */
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Schedule {
    public class ScheduleForm : global::Forms.DataFormBase {
        private bool flag;
        private System.ComponentModel.IContainer components;
        private VCLibDateBox dateBox1;
        private VCLibDateBox dateBox2;
        private DbcTextBox textBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private DbcTextBox textBox2;
        private Label label4;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private DbcCheckBox checkBox1;
        private Label label5;
        private DbcTextBox textBox3;
    }
}
