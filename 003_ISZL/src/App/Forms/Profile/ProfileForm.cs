/*
 * Declares the fields of a large profile data form on DataFormBase. It holds two tab controls,
 * fourteen tab pages, seven table layout panels and a split container. It also has ten group
 * boxes, thirteen DbcTextBox inputs, twelve DbcListView2 lists, five link labels and twenty-two
 * labels. Declaration order says nothing about which page or panel holds which control; that comes
 * from how each control is added to its parent.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;

namespace App.Forms.Profile {
    public class ProfileForm : global::Forms.DataFormBase {
        /// <summary>
        /// Has no initializer, so it starts false, the C# default for a bool field.
        /// </summary>
        private bool flag;
        private GroupBox groupBox1;
        private Label label1;
        private DbcTextBox textBox1;
        private DbcTextBox textBox2;
        private DbcTextBox textBox3;
        private DbcTextBox textBox4;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Explicitly null, which matches the default. A container has to be assigned here before
        /// any component is added through it, or the call fails on the null reference.
        /// </summary>
        private IContainer components = null;
        private GroupBox groupBox2;
        private Label label7;
        private DbcTextBox textBox5;
        private Label label8;
        private DbcTextBox textBox6;
        private Label label9;
        private Label label10;
        private DbcTextBox textBox7;
        private Label label11;
        private GroupBox groupBox3;
        private GroupBox groupBox4;

        private Label label12;
        private DbcTextBox textBox8;
        private DbcTextBox textBox9;
        private Label label13;
        private Label label14;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label15;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private DbcListView2 listView1;
        private TabPage tabPage5;

        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox5;
        private DbcListView2 listView2;
        private GroupBox groupBox6;
        private DbcListView2 listView3;
        private TabPage tabPage6;
        /// <summary>
        /// Internal rather than private, so any code in the same assembly can reach this link label
        /// directly. Renaming it or narrowing its access affects every such caller.
        /// </summary>
        internal LinkLabel ResetLink;
        private DbcListView2 listView4;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private DbcTextBox textBox10;
        private DbcTextBox textBox11;
        private DbcTextBox textBox12;
        private DbcTextBox textBox13;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private TabPage tabPage9;
        private DbcListView2 listView5;
        private TabPage tabPage10;

        private TableLayoutPanel tableLayoutPanel4;
        private GroupBox groupBox7;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private DbcListView2 listView6;
        private GroupBox groupBox8;
        private DbcListView2 listView7;
        private TabPage tabPage11;
        private TableLayoutPanel tableLayoutPanel5;
        private TabControl tabControl1;
        private TabPage tabPage12;
        private DbcListView2 listView8;
        private TabPage tabPage13;
        private DbcListView2 listView9;
        private TabPage tabPage14;
        private DbcListView2 listView10;

        private TableLayoutPanel tableLayoutPanel6;
        private GroupBox groupBox9;
        private DbcListView2 listView11;
        private GroupBox groupBox10;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabel4;
        private DbcListView2 listView12;

        private TabControl tabControl2;
        private TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// The form's only SplitContainer; it brings its own two panels, Panel1 and Panel2, that
        /// child controls go into.
        /// </summary>
        private SplitContainer splitContainer1;

    }
}
