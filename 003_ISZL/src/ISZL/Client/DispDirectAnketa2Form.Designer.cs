#nullable disable
namespace ISZL.Client
{
    partial class DispDirectAnketa2Form
    {
        private PriteTra.UI.VCLibDateBox DateVCLibDateBox;
        private PriteTra.UI.DbcComboBoxTbl Answe1DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe21DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe31DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe32DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe33DbcComboBoxTbl;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label Answe1Label;
        private System.Windows.Forms.Label Answe21Label;
        private System.Windows.Forms.Label Answe31Label;
        private System.Windows.Forms.Label Answe32Label;
        private System.Windows.Forms.Label Answe33Label;
        private System.Windows.Forms.Label LpuMainLabel;
        private PriteTra.UI.VCLibLinkBox LpuMainVCLibLinkBox;
        private PriteTra.UI.VCLibLinkBox F002SmoVCLibLinkBox;
        private System.Windows.Forms.Label F002SmoLabel;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.ISZLLinkBox VID_PM_rdsLinkBox;
        private System.Windows.Forms.Label label19;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.DateLabel = new System.Windows.Forms.Label();
            this.Answe1Label = new System.Windows.Forms.Label();
            this.Answe21Label = new System.Windows.Forms.Label();
            this.Answe31Label = new System.Windows.Forms.Label();
            this.Answe32Label = new System.Windows.Forms.Label();
            this.Answe33Label = new System.Windows.Forms.Label();
            this.DateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.Answe1DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe21DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe31DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe32DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe33DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.LpuMainLabel = new System.Windows.Forms.Label();
            this.LpuMainVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.F002SmoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.F002SmoLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.VID_PM_rdsLinkBox = new PriteTra.UI.ISZLLinkBox();
            this.label19 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // DateLabel
            this.DateLabel.AutoSize = true;
            this.DateLabel.Location = new System.Drawing.Point(28, 7);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(113, 13);
            this.DateLabel.TabIndex = 12;
            this.DateLabel.Text = "Дата анкетирования";
            // Answe1Label
            this.Answe1Label.AutoSize = true;
            this.Answe1Label.Location = new System.Drawing.Point(24, 118);
            this.Answe1Label.Name = "Answe1Label";
            this.Answe1Label.Size = new System.Drawing.Size(579, 13);
            this.Answe1Label.TabIndex = 16;
            this.Answe1Label.Text = "1, Вы обращались в текущем году в поликлинику, к которой прикреплены, для прохожден" +
    "ия диспансеризации?";
            // Answe21Label
            this.Answe21Label.AutoSize = true;
            this.Answe21Label.Location = new System.Drawing.Point(24, 143);
            this.Answe21Label.Name = "Answe21Label";
            this.Answe21Label.Size = new System.Drawing.Size(525, 13);
            this.Answe21Label.TabIndex = 18;
            this.Answe21Label.Text = "2, Вы обращались в поликлинику, к которой прикреплены, в этом году по каким-то д" +
    "ругим поводам?";
            // Answe31Label
            this.Answe31Label.AutoSize = true;
            this.Answe31Label.Location = new System.Drawing.Point(24, 168);
            this.Answe31Label.Name = "Answe31Label";
            this.Answe31Label.Size = new System.Drawing.Size(624, 13);
            this.Answe31Label.TabIndex = 20;
            this.Answe31Label.Text = "2, Проводили ли Вам в ходе диспансеризации профилактическое консультирование (бе" +
    "седу о здоровом образе жизни)?";
            // Answe32Label
            this.Answe32Label.AutoSize = true;
            this.Answe32Label.Location = new System.Drawing.Point(24, 193);
            this.Answe32Label.Name = "Answe32Label";
            this.Answe32Label.Size = new System.Drawing.Size(306, 13);
            this.Answe32Label.TabIndex = 22;
            this.Answe32Label.Text = "3, Удовлетворены ли Вы результатами диспансеризации?";
            // Answe33Label
            this.Answe33Label.AutoSize = true;
            this.Answe33Label.Location = new System.Drawing.Point(24, 218);
            this.Answe33Label.Name = "Answe33Label";
            this.Answe33Label.Size = new System.Drawing.Size(306, 13);
            this.Answe33Label.TabIndex = 24;
            this.Answe33Label.Text = "4, Удовлетворены ли Вы организацией диспансеризации?";
            // DateVCLibDateBox
            this.DateVCLibDateBox.EditTextInShortDateFromat = true;
            this.DateVCLibDateBox.Location = new System.Drawing.Point(147, 3);
            this.DateVCLibDateBox.Name = "DateVCLibDateBox";
            this.DateVCLibDateBox.Size = new System.Drawing.Size(143, 20);
            this.DateVCLibDateBox.TabIndex = 13;
            // Answe1DbcComboBoxTbl
            this.Answe1DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe1DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe1DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe1DbcComboBoxTbl.Location = new System.Drawing.Point(687, 115);
            this.Answe1DbcComboBoxTbl.Name = "Answe1DbcComboBoxTbl";
            this.Answe1DbcComboBoxTbl.Size = new System.Drawing.Size(185, 21);
            this.Answe1DbcComboBoxTbl.TabIndex = 17;
            this.Answe1DbcComboBoxTbl.OnEdited += new System.EventHandler(this.Answe1DbcComboBoxTbl_OnEdited_1);
            // Answe21DbcComboBoxTbl
            this.Answe21DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe21DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe21DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe21DbcComboBoxTbl.Location = new System.Drawing.Point(687, 140);
            this.Answe21DbcComboBoxTbl.Name = "Answe21DbcComboBoxTbl";
            this.Answe21DbcComboBoxTbl.Size = new System.Drawing.Size(185, 21);
            this.Answe21DbcComboBoxTbl.TabIndex = 19;
            // Answe31DbcComboBoxTbl
            this.Answe31DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe31DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe31DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe31DbcComboBoxTbl.Location = new System.Drawing.Point(687, 165);
            this.Answe31DbcComboBoxTbl.Name = "Answe31DbcComboBoxTbl";
            this.Answe31DbcComboBoxTbl.Size = new System.Drawing.Size(185, 21);
            this.Answe31DbcComboBoxTbl.TabIndex = 21;
            // Answe32DbcComboBoxTbl
            this.Answe32DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe32DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe32DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe32DbcComboBoxTbl.Location = new System.Drawing.Point(687, 190);
            this.Answe32DbcComboBoxTbl.Name = "Answe32DbcComboBoxTbl";
            this.Answe32DbcComboBoxTbl.Size = new System.Drawing.Size(185, 21);
            this.Answe32DbcComboBoxTbl.TabIndex = 23;
            // Answe33DbcComboBoxTbl
            this.Answe33DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe33DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe33DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe33DbcComboBoxTbl.Location = new System.Drawing.Point(360, 215);
            this.Answe33DbcComboBoxTbl.Name = "Answe33DbcComboBoxTbl";
            this.Answe33DbcComboBoxTbl.Size = new System.Drawing.Size(512, 21);
            this.Answe33DbcComboBoxTbl.TabIndex = 25;
            // LpuMainLabel
            this.LpuMainLabel.AutoSize = true;
            this.LpuMainLabel.Location = new System.Drawing.Point(451, 7);
            this.LpuMainLabel.Name = "LpuMainLabel";
            this.LpuMainLabel.Size = new System.Drawing.Size(24, 13);
            this.LpuMainLabel.TabIndex = 4;
            this.LpuMainLabel.Text = "МО";
            // LpuMainVCLibLinkBox
            this.LpuMainVCLibLinkBox.AllowDrop = true;
            this.LpuMainVCLibLinkBox.EnteredText = "";
            this.LpuMainVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LpuMainVCLibLinkBox.Location = new System.Drawing.Point(495, 3);
            this.LpuMainVCLibLinkBox.Name = "LpuMainVCLibLinkBox";
            this.LpuMainVCLibLinkBox.Size = new System.Drawing.Size(327, 20);
            this.LpuMainVCLibLinkBox.TabIndex = 5;
            // F002SmoVCLibLinkBox
            this.F002SmoVCLibLinkBox.AllowDrop = true;
            this.F002SmoVCLibLinkBox.EnteredText = "";
            this.F002SmoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.F002SmoVCLibLinkBox.Location = new System.Drawing.Point(495, 28);
            this.F002SmoVCLibLinkBox.Name = "F002SmoVCLibLinkBox";
            this.F002SmoVCLibLinkBox.Size = new System.Drawing.Size(327, 20);
            this.F002SmoVCLibLinkBox.TabIndex = 7;
            // F002SmoLabel
            this.F002SmoLabel.AutoSize = true;
            this.F002SmoLabel.Location = new System.Drawing.Point(451, 32);
            this.F002SmoLabel.Name = "F002SmoLabel";
            this.F002SmoLabel.Size = new System.Drawing.Size(31, 13);
            this.F002SmoLabel.TabIndex = 6;
            this.F002SmoLabel.Text = "СМО";
            // label1
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(16, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(861, 50);
            this.label1.TabIndex = 29;
            this.label1.Text = "Анкетирование застрахованных лиц, прошедших диспансеризацию по данным реестров с" +
    "четов медицинских организаций";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // VID_PM_rdsLinkBox
            this.VID_PM_rdsLinkBox.AllowDrop = true;
            this.VID_PM_rdsLinkBox.EnteredText = "";
            this.VID_PM_rdsLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.VID_PM_rdsLinkBox.Location = new System.Drawing.Point(147, 29);
            this.VID_PM_rdsLinkBox.Name = "VID_PM_rdsLinkBox";
            this.VID_PM_rdsLinkBox.Size = new System.Drawing.Size(283, 20);
            this.VID_PM_rdsLinkBox.TabIndex = 86;
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(28, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 13);
            this.label19.TabIndex = 85;
            this.label19.Text = "Вид ПМ";
            // DispDirectAnketa2Form
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.VID_PM_rdsLinkBox);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LpuMainLabel);
            this.Controls.Add(this.LpuMainVCLibLinkBox);
            this.Controls.Add(this.F002SmoLabel);
            this.Controls.Add(this.F002SmoVCLibLinkBox);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.DateVCLibDateBox);
            this.Controls.Add(this.Answe1Label);
            this.Controls.Add(this.Answe1DbcComboBoxTbl);
            this.Controls.Add(this.Answe21Label);
            this.Controls.Add(this.Answe21DbcComboBoxTbl);
            this.Controls.Add(this.Answe31Label);
            this.Controls.Add(this.Answe31DbcComboBoxTbl);
            this.Controls.Add(this.Answe32Label);
            this.Controls.Add(this.Answe32DbcComboBoxTbl);
            this.Controls.Add(this.Answe33Label);
            this.Controls.Add(this.Answe33DbcComboBoxTbl);
            this.FetchMode = PriteTra.UI.FetchMode.Manual;
            this.FormSaveBehaviour = PriteTra.UI.SaveBehaviour.RecursivelySave;
            this.Name = "DispDirectAnketa2Form";
            this.Size = new System.Drawing.Size(892, 254);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
