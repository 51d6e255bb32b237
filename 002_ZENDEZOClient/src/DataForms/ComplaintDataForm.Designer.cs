namespace ZENDEZO.Client.DataForms
{
    partial class ComplaintDataForm
    {
    /// <summary> 
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Код, автоматически созданный конструктором компонентов

    /// <summary> 
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
            ComplaintGroupBox = new System.Windows.Forms.GroupBox();
            ReturnMoneyLabel = new System.Windows.Forms.Label();
            MoneyReturnDateLabel = new System.Windows.Forms.Label();
            DateReturnVcLibDateBox = new PriteTra.UI.VCLibDateBox();
            InitiatorLabel = new System.Windows.Forms.Label();
            InitiatorDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            ReturningOrganizationLabel = new System.Windows.Forms.Label();
            Zh_dLabel = new System.Windows.Forms.Label();
            ReturningOrganizationDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            SolutionLabel = new System.Windows.Forms.Label();
            SumReturnIszlNumBox = new PriteTra.UI.DbcNumBox();
            SolutionDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            Zh_dDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)presetProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)helpProvider).BeginInit();
            ComplaintGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // ComplaintGroupBox
            // 
            ComplaintGroupBox.Controls.Add(InitiatorDbcComboBoxTbl);
            ComplaintGroupBox.Controls.Add(SolutionDbcComboBoxTbl);
            ComplaintGroupBox.Controls.Add(Zh_dDbcComboBoxTbl);
            ComplaintGroupBox.Controls.Add(ReturningOrganizationLabel);
            ComplaintGroupBox.Controls.Add(Zh_dLabel);
            ComplaintGroupBox.Controls.Add(ReturningOrganizationDbcComboBoxTbl);
            ComplaintGroupBox.Controls.Add(SumReturnIszlNumBox);
            ComplaintGroupBox.Controls.Add(SolutionLabel);
            ComplaintGroupBox.Controls.Add(ReturnMoneyLabel);
            ComplaintGroupBox.Controls.Add(InitiatorLabel);
            ComplaintGroupBox.Controls.Add(DateReturnVcLibDateBox);
            ComplaintGroupBox.Controls.Add(MoneyReturnDateLabel);
            ComplaintGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ComplaintGroupBox.Location = new System.Drawing.Point(0, 0);
            ComplaintGroupBox.Name = "ComplaintGroupBox";
            ComplaintGroupBox.Size = new System.Drawing.Size(751, 161);
            ComplaintGroupBox.TabIndex = 7;
            ComplaintGroupBox.TabStop = false;
            ComplaintGroupBox.Text = "Сведения о жалобе";
            // 
            // ReturnMoneyLabel
            // 
            ReturnMoneyLabel.AutoSize = true;
            ReturnMoneyLabel.Location = new System.Drawing.Point(414, 109);
            ReturnMoneyLabel.Name = "ReturnMoneyLabel";
            ReturnMoneyLabel.Size = new System.Drawing.Size(99, 15);
            ReturnMoneyLabel.TabIndex = 64;
            ReturnMoneyLabel.Text = "Сумма возврата:";
            // 
            // MoneyReturnDateLabel
            // 
            MoneyReturnDateLabel.AutoSize = true;
            MoneyReturnDateLabel.Location = new System.Drawing.Point(6, 106);
            MoneyReturnDateLabel.Name = "MoneyReturnDateLabel";
            MoneyReturnDateLabel.Size = new System.Drawing.Size(190, 15);
            MoneyReturnDateLabel.TabIndex = 63;
            MoneyReturnDateLabel.Text = "Дата возврата денежных средств:";
            // 
            // DateReturnVcLibDateBox
            // 
            DateReturnVcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            DateReturnVcLibDateBox.EditTextInShortDateFromat = true;
            DateReturnVcLibDateBox.Location = new System.Drawing.Point(271, 106);
            DateReturnVcLibDateBox.Name = "DateReturnVcLibDateBox";
            DateReturnVcLibDateBox.Size = new System.Drawing.Size(120, 20);
            DateReturnVcLibDateBox.TabIndex = 4;
            // 
            // InitiatorLabel
            // 
            InitiatorLabel.AutoSize = true;
            InitiatorLabel.Location = new System.Drawing.Point(6, 22);
            InitiatorLabel.Name = "InitiatorLabel";
            InitiatorLabel.Size = new System.Drawing.Size(227, 15);
            InitiatorLabel.TabIndex = 60;
            InitiatorLabel.Text = "Инициатор судебного разбирательства:";
            // 
            // InitiatorDbcComboBoxTbl
            // 
            InitiatorDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            InitiatorDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.None;
            InitiatorDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InitiatorDbcComboBoxTbl.FormattingEnabled = true;
            InitiatorDbcComboBoxTbl.Location = new System.Drawing.Point(271, 19);
            InitiatorDbcComboBoxTbl.Name = "InitiatorDbcComboBoxTbl";
            InitiatorDbcComboBoxTbl.Size = new System.Drawing.Size(474, 23);
            InitiatorDbcComboBoxTbl.TabIndex = 1;
            // 
            // ReturningOrganizationLabel
            // 
            ReturningOrganizationLabel.AutoSize = true;
            ReturningOrganizationLabel.Location = new System.Drawing.Point(6, 135);
            ReturningOrganizationLabel.Name = "ReturningOrganizationLabel";
            ReturningOrganizationLabel.Size = new System.Drawing.Size(232, 15);
            ReturningOrganizationLabel.TabIndex = 67;
            ReturningOrganizationLabel.Text = "Организация, осуществляющая возврат:";
            // 
            // Zh_dLabel
            // 
            Zh_dLabel.AutoSize = true;
            Zh_dLabel.Location = new System.Drawing.Point(3, 51);
            Zh_dLabel.Name = "Zh_dLabel";
            Zh_dLabel.Size = new System.Drawing.Size(117, 15);
            Zh_dLabel.TabIndex = 18;
            Zh_dLabel.Text = "Сведения о жалобе:";
            // 
            // ReturningOrganizationDbcComboBoxTbl
            // 
            ReturningOrganizationDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.None;
            ReturningOrganizationDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ReturningOrganizationDbcComboBoxTbl.FormattingEnabled = true;
            ReturningOrganizationDbcComboBoxTbl.Location = new System.Drawing.Point(271, 132);
            ReturningOrganizationDbcComboBoxTbl.Name = "ReturningOrganizationDbcComboBoxTbl";
            ReturningOrganizationDbcComboBoxTbl.Size = new System.Drawing.Size(120, 23);
            ReturningOrganizationDbcComboBoxTbl.TabIndex = 6;
            // 
            // SumReturnIszlNumBox
            // 
            SumReturnIszlNumBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            SumReturnIszlNumBox.Location = new System.Drawing.Point(519, 106);
            SumReturnIszlNumBox.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            SumReturnIszlNumBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            SumReturnIszlNumBox.Name = "SumReturnIszlNumBox";
            SumReturnIszlNumBox.Size = new System.Drawing.Size(226, 23);
            SumReturnIszlNumBox.TabIndex = 5;
            // 
            // SolutionLabel
            // 
            SolutionLabel.AutoSize = true;
            SolutionLabel.Location = new System.Drawing.Point(6, 80);
            SolutionLabel.Name = "SolutionLabel";
            SolutionLabel.Size = new System.Drawing.Size(60, 15);
            SolutionLabel.TabIndex = 56;
            SolutionLabel.Text = "Решение:";
            // 
            // SolutionDbcComboBoxTbl
            // 
            SolutionDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            SolutionDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.None;
            SolutionDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            SolutionDbcComboBoxTbl.FormattingEnabled = true;
            SolutionDbcComboBoxTbl.Location = new System.Drawing.Point(271, 77);
            SolutionDbcComboBoxTbl.Name = "SolutionDbcComboBoxTbl";
            SolutionDbcComboBoxTbl.Size = new System.Drawing.Size(474, 23);
            SolutionDbcComboBoxTbl.TabIndex = 3;
            // 
            // Zh_dDbcComboBoxTbl
            // 
            Zh_dDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            Zh_dDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.None;
            Zh_dDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Zh_dDbcComboBoxTbl.FormattingEnabled = true;
            Zh_dDbcComboBoxTbl.Location = new System.Drawing.Point(271, 48);
            Zh_dDbcComboBoxTbl.Name = "Zh_dDbcComboBoxTbl";
            Zh_dDbcComboBoxTbl.Size = new System.Drawing.Size(474, 23);
            Zh_dDbcComboBoxTbl.TabIndex = 2;
            // 
            // ComplaintDataForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ComplaintGroupBox);
            FetchMode = PriteTra.UI.FetchMode.Controls;
            MaximumSize = new System.Drawing.Size(812, 161);
            MinimumSize = new System.Drawing.Size(653, 161);
            Name = "ComplaintDataForm";
            Size = new System.Drawing.Size(751, 161);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)presetProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)helpProvider).EndInit();
            ComplaintGroupBox.ResumeLayout(false);
            ComplaintGroupBox.PerformLayout();
            ResumeLayout(false);
        }

    #endregion

    protected System.Windows.Forms.GroupBox ComplaintGroupBox;
    protected PriteTra.UI.DbcComboBoxTbl InitiatorDbcComboBoxTbl;
    protected PriteTra.UI.DbcComboBoxTbl Zh_dDbcComboBoxTbl;
    protected System.Windows.Forms.Label ReturningOrganizationLabel;
    protected System.Windows.Forms.Label Zh_dLabel;
    protected PriteTra.UI.DbcComboBoxTbl ReturningOrganizationDbcComboBoxTbl;
    protected PriteTra.UI.DbcComboBoxTbl SolutionDbcComboBoxTbl;
    protected PriteTra.UI.DbcNumBox SumReturnIszlNumBox;
    protected System.Windows.Forms.Label SolutionLabel;
    protected System.Windows.Forms.Label ReturnMoneyLabel;
    protected System.Windows.Forms.Label InitiatorLabel;
    protected PriteTra.UI.VCLibDateBox DateReturnVcLibDateBox;
    protected System.Windows.Forms.Label MoneyReturnDateLabel;
    }
}
