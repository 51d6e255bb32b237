namespace ISZL.Client
{
    partial class DispDirectAnketa1Form
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PriteTra.UI.DbcComboBoxTbl Answe1DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe2DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe3DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe4DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe5DbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl Answe6DbcComboBoxTbl;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Код, автоматически созданный компонентом Window Form Designer

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.DateLabel = new System.Windows.Forms.Label();
            this.Answe1Label = new System.Windows.Forms.Label();
            this.Answe2Label = new System.Windows.Forms.Label();
            this.Answe3Label = new System.Windows.Forms.Label();
            this.Answe4Label = new System.Windows.Forms.Label();
            this.Answe5Label = new System.Windows.Forms.Label();
            this.Answe6Label = new System.Windows.Forms.Label();
            this.Answe1DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe2DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe3DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe4DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe5DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.Answe6DbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.DateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.LpuMainVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.F002SmoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.LpuMainLabel = new System.Windows.Forms.Label();
            this.F002SmoLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.VID_PM_rdsLinkBox = new PriteTra.UI.ISZLLinkBox();
            this.label19 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Location = new System.Drawing.Point(28, 6);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(113, 13);
            this.DateLabel.TabIndex = 12;
            this.DateLabel.Text = "Дата анкетирования";
            // 
            // Answe1Label
            // 
            this.Answe1Label.AutoSize = true;
            this.Answe1Label.Location = new System.Drawing.Point(12, 125);
            this.Answe1Label.Name = "Answe1Label";
            this.Answe1Label.Size = new System.Drawing.Size(323, 13);
            this.Answe1Label.TabIndex = 16;
            this.Answe1Label.Text = "1. Вы проходили диспансеризацию или медицинский осмотр?";
            // 
            // Answe2Label
            // 
            this.Answe2Label.AutoSize = true;
            this.Answe2Label.Location = new System.Drawing.Point(12, 152);
            this.Answe2Label.Name = "Answe2Label";
            this.Answe2Label.Size = new System.Drawing.Size(317, 13);
            this.Answe2Label.TabIndex = 18;
            this.Answe2Label.Text = "2. Вы знали о возможности прохождения диспансеризации?";
            // 
            // Answe3Label
            // 
            this.Answe3Label.AutoSize = true;
            this.Answe3Label.Location = new System.Drawing.Point(12, 179);
            this.Answe3Label.Name = "Answe3Label";
            this.Answe3Label.Size = new System.Drawing.Size(541, 13);
            this.Answe3Label.TabIndex = 20;
            this.Answe3Label.Text = "3. Получали ли вы уведомление от страховой компании о возможности прохождения ди" +
    "спансеризации?";
            // 
            // Answe4Label
            // 
            this.Answe4Label.AutoSize = true;
            this.Answe4Label.Location = new System.Drawing.Point(12, 206);
            this.Answe4Label.Name = "Answe4Label";
            this.Answe4Label.Size = new System.Drawing.Size(514, 13);
            this.Answe4Label.TabIndex = 22;
            this.Answe4Label.Text = "4. Приглашались ли вы на диспансеризацию медицинской организацией, к которой при" +
    "креплены?";
            // 
            // Answe5Label
            // 
            this.Answe5Label.AutoSize = true;
            this.Answe5Label.Location = new System.Drawing.Point(12, 233);
            this.Answe5Label.Name = "Answe5Label";
            this.Answe5Label.Size = new System.Drawing.Size(492, 13);
            this.Answe5Label.TabIndex = 24;
            this.Answe5Label.Text = "5. Почему вы не обратились в медицинскую организацию для прохождения диспансериз" +
    "ации?";
            // 
            // Answe6Label
            // 
            this.Answe6Label.AutoSize = true;
            this.Answe6Label.Location = new System.Drawing.Point(15, 260);
            this.Answe6Label.Name = "Answe6Label";
            this.Answe6Label.Size = new System.Drawing.Size(601, 13);
            this.Answe6Label.TabIndex = 26;
            this.Answe6Label.Text = "6. Собираетесь ли вы обратиться в медицинскую организацию для прохождения диспан" +
    "серизации в текущем году?";
            // 
            // Answe1DbcComboBoxTbl
            // 
            this.Answe1DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe1DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe1DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe1DbcComboBoxTbl.Location = new System.Drawing.Point(652, 122);
            this.Answe1DbcComboBoxTbl.Name = "Answe1DbcComboBoxTbl";
            this.Answe1DbcComboBoxTbl.Size = new System.Drawing.Size(247, 21);
            this.Answe1DbcComboBoxTbl.TabIndex = 17;
            // 
            // Answe2DbcComboBoxTbl
            // 
            this.Answe2DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe2DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe2DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe2DbcComboBoxTbl.Location = new System.Drawing.Point(652, 149);
            this.Answe2DbcComboBoxTbl.Name = "Answe2DbcComboBoxTbl";
            this.Answe2DbcComboBoxTbl.Size = new System.Drawing.Size(247, 21);
            this.Answe2DbcComboBoxTbl.TabIndex = 19;
            // 
            // Answe3DbcComboBoxTbl
            // 
            this.Answe3DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe3DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe3DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe3DbcComboBoxTbl.Location = new System.Drawing.Point(652, 176);
            this.Answe3DbcComboBoxTbl.Name = "Answe3DbcComboBoxTbl";
            this.Answe3DbcComboBoxTbl.Size = new System.Drawing.Size(247, 21);
            this.Answe3DbcComboBoxTbl.TabIndex = 21;
            // 
            // Answe4DbcComboBoxTbl
            // 
            this.Answe4DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe4DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe4DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe4DbcComboBoxTbl.Location = new System.Drawing.Point(652, 203);
            this.Answe4DbcComboBoxTbl.Name = "Answe4DbcComboBoxTbl";
            this.Answe4DbcComboBoxTbl.Size = new System.Drawing.Size(247, 21);
            this.Answe4DbcComboBoxTbl.TabIndex = 23;
            // 
            // Answe5DbcComboBoxTbl
            // 
            this.Answe5DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe5DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe5DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe5DbcComboBoxTbl.Location = new System.Drawing.Point(549, 230);
            this.Answe5DbcComboBoxTbl.Name = "Answe5DbcComboBoxTbl";
            this.Answe5DbcComboBoxTbl.Size = new System.Drawing.Size(350, 21);
            this.Answe5DbcComboBoxTbl.TabIndex = 25;
            // 
            // Answe6DbcComboBoxTbl
            // 
            this.Answe6DbcComboBoxTbl.ChoiceAttributeMode = true;
            this.Answe6DbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Answe6DbcComboBoxTbl.FormattingEnabled = true;
            this.Answe6DbcComboBoxTbl.Location = new System.Drawing.Point(652, 257);
            this.Answe6DbcComboBoxTbl.Name = "Answe6DbcComboBoxTbl";
            this.Answe6DbcComboBoxTbl.Size = new System.Drawing.Size(247, 21);
            this.Answe6DbcComboBoxTbl.TabIndex = 27;
            // 
            // DateVCLibDateBox
            // 
            this.DateVCLibDateBox.EditTextInShortDateFromat = true;
            this.DateVCLibDateBox.Location = new System.Drawing.Point(147, 3);
            this.DateVCLibDateBox.Name = "DateVCLibDateBox";
            this.DateVCLibDateBox.Size = new System.Drawing.Size(143, 20);
            this.DateVCLibDateBox.TabIndex = 13;
            // 
            // LpuMainVCLibLinkBox
            // 
            this.LpuMainVCLibLinkBox.AllowDrop = true;
            this.LpuMainVCLibLinkBox.EnteredText = "";
            this.LpuMainVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LpuMainVCLibLinkBox.Location = new System.Drawing.Point(495, 3);
            this.LpuMainVCLibLinkBox.Name = "LpuMainVCLibLinkBox";
            this.LpuMainVCLibLinkBox.Size = new System.Drawing.Size(334, 20);
            this.LpuMainVCLibLinkBox.TabIndex = 5;
            // 
            // F002SmoVCLibLinkBox
            // 
            this.F002SmoVCLibLinkBox.AllowDrop = true;
            this.F002SmoVCLibLinkBox.EnteredText = "";
            this.F002SmoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.F002SmoVCLibLinkBox.Location = new System.Drawing.Point(495, 28);
            this.F002SmoVCLibLinkBox.Name = "F002SmoVCLibLinkBox";
            this.F002SmoVCLibLinkBox.Size = new System.Drawing.Size(334, 20);
            this.F002SmoVCLibLinkBox.TabIndex = 7;
            // 
            // LpuMainLabel
            // 
            this.LpuMainLabel.AutoSize = true;
            this.LpuMainLabel.Location = new System.Drawing.Point(454, 6);
            this.LpuMainLabel.Name = "LpuMainLabel";
            this.LpuMainLabel.Size = new System.Drawing.Size(24, 13);
            this.LpuMainLabel.TabIndex = 4;
            this.LpuMainLabel.Text = "МО";
            // 
            // F002SmoLabel
            // 
            this.F002SmoLabel.AutoSize = true;
            this.F002SmoLabel.Location = new System.Drawing.Point(454, 31);
            this.F002SmoLabel.Name = "F002SmoLabel";
            this.F002SmoLabel.Size = new System.Drawing.Size(31, 13);
            this.F002SmoLabel.TabIndex = 6;
            this.F002SmoLabel.Text = "СМО";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(15, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(861, 50);
            this.label1.TabIndex = 28;
            this.label1.Text = "Анкетирование застрахованных лиц в целях уточнения своевременности исполнения мед" +
    "ицинской организацией мероприятий по организации привлечения населения к прохож" +
    "дению профилактических мероприятий";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // VID_PM_rdsLinkBox
            // 
            this.VID_PM_rdsLinkBox.AllowDrop = true;
            this.VID_PM_rdsLinkBox.EnteredText = "";
            this.VID_PM_rdsLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.VID_PM_rdsLinkBox.Location = new System.Drawing.Point(147, 29);
            this.VID_PM_rdsLinkBox.Name = "VID_PM_rdsLinkBox";
            this.VID_PM_rdsLinkBox.Size = new System.Drawing.Size(283, 20);
            this.VID_PM_rdsLinkBox.TabIndex = 84;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(28, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 13);
            this.label19.TabIndex = 83;
            this.label19.Text = "Вид ПМ";
            // 
            // DispDirectAnketa1Form
            // 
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
            this.Controls.Add(this.Answe2Label);
            this.Controls.Add(this.Answe2DbcComboBoxTbl);
            this.Controls.Add(this.Answe3Label);
            this.Controls.Add(this.Answe3DbcComboBoxTbl);
            this.Controls.Add(this.Answe4Label);
            this.Controls.Add(this.Answe4DbcComboBoxTbl);
            this.Controls.Add(this.Answe5Label);
            this.Controls.Add(this.Answe5DbcComboBoxTbl);
            this.Controls.Add(this.Answe6Label);
            this.Controls.Add(this.Answe6DbcComboBoxTbl);
            this.FetchMode = PriteTra.UI.FetchMode.Default;
            this.FormSaveBehaviour = PriteTra.UI.SaveBehaviour.DataMode;
            this.MaximumSize = new System.Drawing.Size(906, 287);
            this.MinimumSize = new System.Drawing.Size(906, 287);
            this.Name = "DispDirectAnketa1Form";
            this.Size = new System.Drawing.Size(906, 287);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label Answe1Label;
        private System.Windows.Forms.Label Answe2Label;
        private System.Windows.Forms.Label Answe3Label;
        private System.Windows.Forms.Label Answe4Label;
        private System.Windows.Forms.Label Answe5Label;
        private System.Windows.Forms.Label Answe6Label;
        private PriteTra.UI.VCLibDateBox DateVCLibDateBox;
        private PriteTra.UI.VCLibLinkBox LpuMainVCLibLinkBox;
        private PriteTra.UI.VCLibLinkBox F002SmoVCLibLinkBox;
        private System.Windows.Forms.Label LpuMainLabel;
        private System.Windows.Forms.Label F002SmoLabel;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.ISZLLinkBox VID_PM_rdsLinkBox;
        private System.Windows.Forms.Label label19;
    }
}
