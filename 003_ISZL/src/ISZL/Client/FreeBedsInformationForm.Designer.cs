namespace ISZL.Client
{
    partial class FreeBedsInformationForm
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
            this.AmountISZLNumBox = new PriteTra.UI.ISZLNumBox();
            this.ActualDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.ActualDateLabel = new System.Windows.Forms.Label();
            this.AmountLabel = new System.Windows.Forms.Label();
            this.AmountBedLabel = new System.Windows.Forms.Label();
            this.AmountBedVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.FemaleBedNumBox = new PriteTra.UI.DbcNumBox();
            this.label6 = new System.Windows.Forms.Label();
            this.MaleBedNumBox = new PriteTra.UI.DbcNumBox();
            this.ChildBedNumBox = new PriteTra.UI.DbcNumBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // AmountISZLNumBox
            // 
            this.AmountISZLNumBox.Editing = false;
            this.AmountISZLNumBox.Location = new System.Drawing.Point(291, 29);
            this.AmountISZLNumBox.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.AmountISZLNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AmountISZLNumBox.Name = "AmountISZLNumBox";
            this.AmountISZLNumBox.Size = new System.Drawing.Size(155, 23);
            this.AmountISZLNumBox.TabIndex = 1;
            // 
            // ActualDateVCLibDateBox
            // 
            this.ActualDateVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ActualDateVCLibDateBox.EditTextInShortDateFromat = true;
            this.ActualDateVCLibDateBox.Location = new System.Drawing.Point(291, 3);
            this.ActualDateVCLibDateBox.Name = "ActualDateVCLibDateBox";
            this.ActualDateVCLibDateBox.Size = new System.Drawing.Size(155, 20);
            this.ActualDateVCLibDateBox.TabIndex = 0;
            // 
            // ActualDateLabel
            // 
            this.ActualDateLabel.AutoSize = true;
            this.ActualDateLabel.Location = new System.Drawing.Point(3, 6);
            this.ActualDateLabel.Name = "ActualDateLabel";
            this.ActualDateLabel.Size = new System.Drawing.Size(32, 15);
            this.ActualDateLabel.TabIndex = 6;
            this.ActualDateLabel.Text = "Дата";
            // 
            // AmountLabel
            // 
            this.AmountLabel.AutoSize = true;
            this.AmountLabel.Location = new System.Drawing.Point(3, 32);
            this.AmountLabel.Name = "AmountLabel";
            this.AmountLabel.Size = new System.Drawing.Size(197, 15);
            this.AmountLabel.TabIndex = 9;
            this.AmountLabel.Text = "Количество свободных коек всего";
            // 
            // AmountBedLabel
            // 
            this.AmountBedLabel.AutoSize = true;
            this.AmountBedLabel.Location = new System.Drawing.Point(3, 136);
            this.AmountBedLabel.Name = "AmountBedLabel";
            this.AmountBedLabel.Size = new System.Drawing.Size(95, 15);
            this.AmountBedLabel.TabIndex = 10;
            this.AmountBedLabel.Text = "Профиль койки";
            // 
            // AmountBedVCLibLinkBox
            // 
            this.AmountBedVCLibLinkBox.AllowDrop = true;
            this.AmountBedVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AmountBedVCLibLinkBox.EnteredText = "";
            this.AmountBedVCLibLinkBox.Location = new System.Drawing.Point(188, 133);
            this.AmountBedVCLibLinkBox.Name = "AmountBedVCLibLinkBox";
            this.AmountBedVCLibLinkBox.Size = new System.Drawing.Size(259, 20);
            this.AmountBedVCLibLinkBox.TabIndex = 5;
            this.AmountBedVCLibLinkBox.OnEdited += new System.EventHandler(this.AmountBedVCLibLinkBox_OnEdited);
            this.AmountBedVCLibLinkBox.OnSelecting += new System.EventHandler(this.DivisionLinkStructureBedVCLibLinkBox_OnSelecting);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 15);
            this.label1.TabIndex = 43;
            this.label1.Text = "Количество своб. женских коек";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 15);
            this.label4.TabIndex = 44;
            this.label4.Text = "Количество своб. мужских коек";
            // 
            // FemaleBedNumBox
            // 
            this.FemaleBedNumBox.Location = new System.Drawing.Point(291, 55);
            this.FemaleBedNumBox.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.FemaleBedNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FemaleBedNumBox.Name = "FemaleBedNumBox";
            this.FemaleBedNumBox.Size = new System.Drawing.Size(155, 23);
            this.FemaleBedNumBox.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(177, 15);
            this.label6.TabIndex = 46;
            this.label6.Text = "Количество своб. детских коек";
            // 
            // MaleBedNumBox
            // 
            this.MaleBedNumBox.Location = new System.Drawing.Point(291, 81);
            this.MaleBedNumBox.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.MaleBedNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaleBedNumBox.Name = "MaleBedNumBox";
            this.MaleBedNumBox.Size = new System.Drawing.Size(155, 23);
            this.MaleBedNumBox.TabIndex = 3;
            // 
            // ChildBedNumBox
            // 
            this.ChildBedNumBox.Location = new System.Drawing.Point(291, 107);
            this.ChildBedNumBox.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ChildBedNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ChildBedNumBox.Name = "ChildBedNumBox";
            this.ChildBedNumBox.Size = new System.Drawing.Size(156, 23);
            this.ChildBedNumBox.TabIndex = 4;
            // 
            // FreeBedsInformationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.AmountISZLNumBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FemaleBedNumBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.MaleBedNumBox);
            this.Controls.Add(this.ChildBedNumBox);
            this.Controls.Add(this.ActualDateVCLibDateBox);
            this.Controls.Add(this.ActualDateLabel);
            this.Controls.Add(this.AmountLabel);
            this.Controls.Add(this.AmountBedLabel);
            this.Controls.Add(this.AmountBedVCLibLinkBox);
            this.FetchMode = PriteTra.UI.FetchMode.Default;
            this.MaximumSize = new System.Drawing.Size(451, 162);
            this.MinimumSize = new System.Drawing.Size(451, 162);
            this.Name = "FreeBedsInformationForm";
            this.Size = new System.Drawing.Size(451, 162);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PriteTra.UI.ISZLNumBox AmountISZLNumBox;
        private PriteTra.UI.VCLibDateBox ActualDateVCLibDateBox;
        private System.Windows.Forms.Label ActualDateLabel;
        private System.Windows.Forms.Label AmountLabel;
        private System.Windows.Forms.Label AmountBedLabel;
        private PriteTra.UI.VCLibLinkBox AmountBedVCLibLinkBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private PriteTra.UI.DbcNumBox FemaleBedNumBox;
        private System.Windows.Forms.Label label6;
        private PriteTra.UI.DbcNumBox MaleBedNumBox;
        private PriteTra.UI.DbcNumBox ChildBedNumBox;
    }
}
