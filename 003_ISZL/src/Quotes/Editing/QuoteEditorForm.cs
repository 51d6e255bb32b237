/*
 * Declares a DataFormBase form with one DbcTextBox, two date boxes, four link boxes, seven labels
 * and a component container, with no methods.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Quotes.Editing
{
    public class QuoteEditorForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private VCLibDateBox dateBox1;
        private VCLibDateBox dateBox2;
        private VCLibLinkBox linkBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private VCLibLinkBox linkBox2;
        private Label label6;
        private VCLibLinkBox linkBox3;
        private Label label7;
        private VCLibLinkBox linkBox4;
    }
}
