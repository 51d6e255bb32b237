/*
 * A DataFormBase form holding a selected DateTime, one tab control with a page, a plain ListView
 * with four ColumnHeaders, two TextBoxes and two labels.
 */
using System;
using System.Windows.Forms;
using Forms;

namespace Schedules.Calendar
{
    public class CalendarForm : DataFormBase
    {
        /// <summary>
        /// selectedDate is a DateTime struct, so it is never null, and until it is assigned it
        /// equals DateTime.MinValue.
        /// </summary>
        private DateTime selectedDate;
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
