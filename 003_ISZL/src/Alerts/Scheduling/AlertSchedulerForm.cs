/*
 * Declares the state of a DataFormBase form with no methods of its own: a System.Timers timer, a
 * component container, four DbcTextBox fields, two date boxes, one DbcCheckBox, seven labels and
 * one group box.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Alerts.Scheduling
{
    public class AlertSchedulerForm : DataFormBase
    {
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject
        /// is set, so a handler that touches these controls has to marshal back to the UI thread.
        /// </summary>
        private System.Timers.Timer timer1;
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private VCLibDateBox dateBox1;
        private VCLibDateBox dateBox2;
        private DbcTextBox textBox4;
        private DbcCheckBox checkBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private GroupBox groupBox1;
    }
}
