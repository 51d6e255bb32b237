namespace ISZL.Client
{
    partial class IntegrationFolderLogForm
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
            this.LoggedAtLabel = new System.Windows.Forms.Label();
            this.MessageProcessedLabel = new System.Windows.Forms.Label();
            this.LoggedAtVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.MessageProcessedDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.outputFileButton = new System.Windows.Forms.Button();
            this.inputFileButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.messageIdDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PackageTypeLabel = new System.Windows.Forms.Label();
            this.packageTypeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.errorsStandardList = new PriteTra.Controls.ObjectList.BaseObjectList();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoggedAtLabel
            // 
            this.LoggedAtLabel.AutoSize = true;
            this.LoggedAtLabel.Location = new System.Drawing.Point(12, 10);
            this.LoggedAtLabel.Name = "LoggedAtLabel";
            this.LoggedAtLabel.Size = new System.Drawing.Size(137, 13);
            this.LoggedAtLabel.TabIndex = 0;
            this.LoggedAtLabel.Text = "Дата и время сообщения";
            // 
            // MessageProcessedLabel
            // 
            this.MessageProcessedLabel.AutoSize = true;
            this.MessageProcessedLabel.Location = new System.Drawing.Point(281, 10);
            this.MessageProcessedLabel.Name = "MessageProcessedLabel";
            this.MessageProcessedLabel.Size = new System.Drawing.Size(127, 13);
            this.MessageProcessedLabel.TabIndex = 2;
            this.MessageProcessedLabel.Text = "Состояниие сообщения";
            // 
            // LoggedAtVCLibDateBox
            // 
            this.LoggedAtVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LoggedAtVCLibDateBox.EditTextInShortDateFromat = true;
            this.LoggedAtVCLibDateBox.Location = new System.Drawing.Point(155, 8);
            this.LoggedAtVCLibDateBox.Name = "LoggedAtVCLibDateBox";
            this.LoggedAtVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.LoggedAtVCLibDateBox.TabIndex = 1;
            // 
            // MessageProcessedDbcComboBoxTbl
            // 
            this.MessageProcessedDbcComboBoxTbl.ChoiceAttributeMode = true;
            this.MessageProcessedDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MessageProcessedDbcComboBoxTbl.FormattingEnabled = true;
            this.MessageProcessedDbcComboBoxTbl.Location = new System.Drawing.Point(414, 7);
            this.MessageProcessedDbcComboBoxTbl.Name = "MessageProcessedDbcComboBoxTbl";
            this.MessageProcessedDbcComboBoxTbl.Size = new System.Drawing.Size(165, 21);
            this.MessageProcessedDbcComboBoxTbl.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.outputFileButton);
            this.groupBox1.Controls.Add(this.inputFileButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.messageIdDbcTextBox);
            this.groupBox1.Controls.Add(this.PackageTypeLabel);
            this.groupBox1.Controls.Add(this.packageTypeDbcTextBox);
            this.groupBox1.Location = new System.Drawing.Point(3, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(581, 72);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация из очереди прослушки папки";
            // 
            // outputFileButton
            // 
            this.outputFileButton.Location = new System.Drawing.Point(281, 43);
            this.outputFileButton.Name = "outputFileButton";
            this.outputFileButton.Size = new System.Drawing.Size(295, 23);
            this.outputFileButton.TabIndex = 5;
            this.outputFileButton.Text = "Исходящий пакет";
            this.outputFileButton.UseVisualStyleBackColor = true;
            this.outputFileButton.Click += new System.EventHandler(this.inputFileButton_Click);
            // 
            // inputFileButton
            // 
            this.inputFileButton.Location = new System.Drawing.Point(12, 43);
            this.inputFileButton.Name = "inputFileButton";
            this.inputFileButton.Size = new System.Drawing.Size(260, 23);
            this.inputFileButton.TabIndex = 4;
            this.inputFileButton.Text = "Входящий пакет";
            this.inputFileButton.UseVisualStyleBackColor = true;
            this.inputFileButton.Click += new System.EventHandler(this.inputFileButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Идентификатор пакета";
            // 
            // messageIdDbcTextBox
            // 
            this.messageIdDbcTextBox.Location = new System.Drawing.Point(152, 19);
            this.messageIdDbcTextBox.Name = "messageIdDbcTextBox";
            this.messageIdDbcTextBox.Size = new System.Drawing.Size(120, 20);
            this.messageIdDbcTextBox.TabIndex = 1;
            // 
            // PackageTypeLabel
            // 
            this.PackageTypeLabel.AutoSize = true;
            this.PackageTypeLabel.Location = new System.Drawing.Point(278, 22);
            this.PackageTypeLabel.Name = "PackageTypeLabel";
            this.PackageTypeLabel.Size = new System.Drawing.Size(64, 13);
            this.PackageTypeLabel.TabIndex = 2;
            this.PackageTypeLabel.Text = "Тип пакета";
            // 
            // packageTypeDbcTextBox
            // 
            this.packageTypeDbcTextBox.Location = new System.Drawing.Point(411, 19);
            this.packageTypeDbcTextBox.Name = "packageTypeDbcTextBox";
            this.packageTypeDbcTextBox.Size = new System.Drawing.Size(165, 20);
            this.packageTypeDbcTextBox.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MessageProcessedDbcComboBoxTbl);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.MessageProcessedLabel);
            this.panel1.Controls.Add(this.LoggedAtLabel);
            this.panel1.Controls.Add(this.LoggedAtVCLibDateBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(586, 108);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 108);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(586, 248);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.errorsStandardList);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(578, 222);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ошибки";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // errorsStandardList
            // 
            this.errorsStandardList.AutoRefreshAllowed = false;
            this.errorsStandardList.AutoScroll = true;
            this.errorsStandardList.AutoScrollMinSize = new System.Drawing.Size(0, 132);
            this.errorsStandardList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorsStandardList.Filterable = false;
            this.errorsStandardList.HideSelection = false;
            this.errorsStandardList.Location = new System.Drawing.Point(3, 3);
            this.errorsStandardList.Name = "errorsStandardList";
            this.errorsStandardList.ProcessIndicatorVisible = false;
            this.errorsStandardList.Size = new System.Drawing.Size(572, 216);
            this.errorsStandardList.TabIndex = 0;
            // 
            // IntegrationFolderLogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FetchMode = default(PriteTra.UI.FetchMode);
            this.MinimumSize = new System.Drawing.Size(586, 356);
            this.Name = "IntegrationFolderLogForm";
            this.Size = new System.Drawing.Size(586, 356);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private PriteTra.UI.VCLibDateBox LoggedAtVCLibDateBox;
        private PriteTra.UI.DbcComboBoxTbl MessageProcessedDbcComboBoxTbl;
        private System.Windows.Forms.Label LoggedAtLabel;
        private System.Windows.Forms.Label MessageProcessedLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox messageIdDbcTextBox;
        private System.Windows.Forms.Label PackageTypeLabel;
        private PriteTra.UI.DbcTextBox packageTypeDbcTextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private PriteTra.Controls.ObjectList.BaseObjectList errorsStandardList;
        private System.Windows.Forms.Button outputFileButton;
        private System.Windows.Forms.Button inputFileButton;
    }
}
