using PriteTra.UI;
using PriteTra.UI.Common;
using PriteTra.Printing;

namespace ISZL.Client
{
    partial class DispDirectFactUslForm : ISZLDataForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.NSCHETLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DateEndVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.CODE_USLDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.USLDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PRVSRdsLinkBox = new PriteTra.UI.ISZLLinkBox();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.P_OTKdbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CODE_MDDbcTextBox = new PriteTra.UI.DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.AutoSize = true;
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 16);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(71, 13);
            this.DateBeginLabel.TabIndex = 0;
            this.DateBeginLabel.Text = "Дата начала";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.AutoSize = true;
            this.DateEndLabel.Location = new System.Drawing.Point(12, 43);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(89, 13);
            this.DateEndLabel.TabIndex = 2;
            this.DateEndLabel.Text = "Дата окончания";
            // 
            // NSCHETLabel
            // 
            this.NSCHETLabel.AutoSize = true;
            this.NSCHETLabel.Location = new System.Drawing.Point(12, 120);
            this.NSCHETLabel.Name = "NSCHETLabel";
            this.NSCHETLabel.Size = new System.Drawing.Size(62, 13);
            this.NSCHETLabel.TabIndex = 26;
            this.NSCHETLabel.Text = "Код услуги";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateBeginVCLibDateBox.EditTextInShortDateFromat = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(185, 13);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(117, 20);
            this.DateBeginVCLibDateBox.TabIndex = 5;
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateEndVCLibDateBox.EditTextInShortDateFromat = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(185, 39);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(117, 20);
            this.DateEndVCLibDateBox.TabIndex = 6;
            // 
            // CODE_USLDbcTextBox
            // 
            this.CODE_USLDbcTextBox.Location = new System.Drawing.Point(185, 117);
            this.CODE_USLDbcTextBox.Name = "CODE_USLDbcTextBox";
            this.CODE_USLDbcTextBox.Size = new System.Drawing.Size(302, 20);
            this.CODE_USLDbcTextBox.TabIndex = 4;
            // 
            // USLDbcTextBox
            // 
            this.USLDbcTextBox.Location = new System.Drawing.Point(3, 16);
            this.USLDbcTextBox.Multiline = true;
            this.USLDbcTextBox.Name = "USLDbcTextBox";
            this.USLDbcTextBox.Size = new System.Drawing.Size(472, 51);
            this.USLDbcTextBox.TabIndex = 17;
            // 
            // PRVSRdsLinkBox
            // 
            this.PRVSRdsLinkBox.AllowDrop = true;
            this.PRVSRdsLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PRVSRdsLinkBox.EnteredText = "";
            this.PRVSRdsLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PRVSRdsLinkBox.Location = new System.Drawing.Point(185, 91);
            this.PRVSRdsLinkBox.Name = "PRVSRdsLinkBox";
            this.PRVSRdsLinkBox.Size = new System.Drawing.Size(302, 20);
            this.PRVSRdsLinkBox.TabIndex = 3;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 95);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(167, 13);
            this.label19.TabIndex = 83;
            this.label19.Text = "Специальность мед. работника";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.CODE_MDDbcTextBox);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.P_OTKdbcCheckBox);
            this.groupBox3.Controls.Add(this.DateEndVCLibDateBox);
            this.groupBox3.Controls.Add(this.DateBeginVCLibDateBox);
            this.groupBox3.Controls.Add(this.DateEndLabel);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.PRVSRdsLinkBox);
            this.groupBox3.Controls.Add(this.DateBeginLabel);
            this.groupBox3.Controls.Add(this.NSCHETLabel);
            this.groupBox3.Controls.Add(this.CODE_USLDbcTextBox);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(496, 230);
            this.groupBox3.TabIndex = 88;
            this.groupBox3.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.USLDbcTextBox);
            this.groupBox6.Location = new System.Drawing.Point(12, 143);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(478, 70);
            this.groupBox6.TabIndex = 89;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Наименование услуги";
            // 
            // P_OTKdbcCheckBox
            // 
            this.P_OTKdbcCheckBox.AutoSize = true;
            this.P_OTKdbcCheckBox.Location = new System.Drawing.Point(309, 15);
            this.P_OTKdbcCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.P_OTKdbcCheckBox.Name = "P_OTKdbcCheckBox";
            this.P_OTKdbcCheckBox.Size = new System.Drawing.Size(108, 17);
            this.P_OTKdbcCheckBox.TabIndex = 97;
            this.P_OTKdbcCheckBox.Text = "Признак отказа";
            this.P_OTKdbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 13);
            this.label5.TabIndex = 99;
            this.label5.Text = "Код мед. работника";
            // 
            // CODE_MDDbcTextBox
            // 
            this.CODE_MDDbcTextBox.Location = new System.Drawing.Point(185, 65);
            this.CODE_MDDbcTextBox.Name = "CODE_MDDbcTextBox";
            this.CODE_MDDbcTextBox.Size = new System.Drawing.Size(302, 20);
            this.CODE_MDDbcTextBox.TabIndex = 98;
            // 
            // DispDirectFactUslForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox3);
            this.FetchMode = PriteTra.UI.FetchMode.Parent;
            this.MaximumSize = new System.Drawing.Size(496, 230);
            this.MinimumSize = new System.Drawing.Size(496, 230);
            this.Name = "DispDirectFactUslForm";
            this.Size = new System.Drawing.Size(496, 230);
            this.Tag = "";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }
        private PriteTra.UI.VCLibDateBox DateBeginVCLibDateBox;
        private PriteTra.UI.VCLibDateBox DateEndVCLibDateBox;
        private PriteTra.UI.DbcTextBox CODE_USLDbcTextBox;
        private System.Windows.Forms.Label DateBeginLabel;
        private System.Windows.Forms.Label DateEndLabel;
        private System.Windows.Forms.Label NSCHETLabel;
        private PriteTra.UI.DbcTextBox USLDbcTextBox;
        private PriteTra.UI.ISZLLinkBox PRVSRdsLinkBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox6;
        private DbcCheckBox P_OTKdbcCheckBox;
        private System.Windows.Forms.Label label5;
        private DbcTextBox CODE_MDDbcTextBox;
    }
}
