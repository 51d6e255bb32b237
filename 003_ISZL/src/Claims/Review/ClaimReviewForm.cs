/*
 * Holds the controls of a DataFormBase form with no methods of its own: eight DbcTextBox fields,
 * one date box, one link box, two buttons, twenty labels and three group boxes.
 */
using System.Windows.Forms;
using PriteTra.UI;
using Forms;

namespace Claims.Review
{
    public class ClaimReviewForm : DataFormBase
    {
        private System.ComponentModel.IContainer components;
        private DbcTextBox textBox1;
        private VCLibDateBox dateBox1;
        private VCLibLinkBox linkBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Button button1;
        private Label label10;
        private DbcTextBox textBox4;
        private DbcTextBox textBox5;
        private Label label11;
        /// <summary>
        /// Disposing a container control also disposes the controls in its Controls collection, so
        /// anything placed in these group boxes goes away with them.
        /// </summary>
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private GroupBox groupBox3;
        private Button button2;
        private DbcTextBox textBox6;
        private Label label18;
        private DbcTextBox textBox7;
        private Label label19;
        private DbcTextBox textBox8;
        private Label label20;
    }
}
