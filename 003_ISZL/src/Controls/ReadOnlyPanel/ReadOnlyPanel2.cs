/*
 * A UserControl holding an array of text lines with a current index and a count, a scrolling flag,
 * a font and a WinForms timer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Controls.ReadOnlyPanel
{
    public class ReadOnlyPanel2 : UserControl
    {
        private string[] lines;
        private int lineIndex;
        private int lineCount;
        private bool scrolling;
        private Font textFont;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
    }
}
