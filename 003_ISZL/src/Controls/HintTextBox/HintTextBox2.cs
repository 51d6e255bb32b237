/*
 * Extends TextBox with a WinForms timer, a hint-visibility flag, a settable HintDelay and a
 * HintTimeout event.
 */
using System;
using System.Windows.Forms;

namespace Controls.HintTextBox
{
    public class HintTextBox2 : TextBox
    {
        private System.Windows.Forms.Timer timer1;
        private bool hintVisible;

        public event EventHandler HintTimeout;

        public int HintDelay { get; set; }

        private System.ComponentModel.IContainer components;
    }
}
