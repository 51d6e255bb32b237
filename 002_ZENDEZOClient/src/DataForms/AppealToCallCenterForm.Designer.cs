namespace ZENDEZO.Client.DataForms;

using System;
using PriteTra;
using ZENDEZO.Entities;
using VCLib;
using System.Windows.Forms;
using PriteTra.UI;

/// <summary>
/// Форма обработки обращения.
/// </summary>
public partial class AppealToCallCenterForm
    : ZENDEZODataForm
{
    /// <summary>
    /// Builds the layout and wires handlers; hidden buttons and plan-date controls start disabled.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.panel1 = new System.Windows.Forms.Panel();
        this.ReturnToWorkButton = new System.Windows.Forms.Button();
        this.PersonalDataGroupBox = new System.Windows.Forms.GroupBox();
        this.MatchesDbcCheckBox = new PriteTra.UI.DbcCheckBox();
        this.GroupBoxIN = new System.Windows.Forms.GroupBox();
        this.IN_RDdbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.DegreeOfKinshipLabel = new System.Windows.Forms.Label();
        this.DeleteInsuredIN_btn = new System.Windows.Forms.Button();
        this.PersonalityDocumentINGroupBox = new System.Windows.Forms.GroupBox();
        this.IN_DOCNUMdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.IN_DOCSERdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.NumberINLabel = new System.Windows.Forms.Label();
        this.SeriesINLabel = new System.Windows.Forms.Label();
        this.IN_ENPdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.IN_DRvcLibDateBox = new PriteTra.UI.VCLibDateBox();
        this.IN_OdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.IN_IdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.IN_FdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.EnpINLabel = new System.Windows.Forms.Label();
        this.BirthdayINLabel = new System.Windows.Forms.Label();
        this.PatronymicINLabel = new System.Windows.Forms.Label();
        this.FirstNameINLabel = new System.Windows.Forms.Label();
        this.LastNameINLabel = new System.Windows.Forms.Label();
        this.SearchINButton = new System.Windows.Forms.Button();
        this.GroupBoxZ = new System.Windows.Forms.GroupBox();
        this.DeleteInsuredZ_btn = new System.Windows.Forms.Button();
        this.Z_ENPdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.Z_DRvcLibDateBox = new PriteTra.UI.VCLibDateBox();
        this.Z_OdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.Z_IdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.Z_FdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.ContactsGroupBox = new System.Windows.Forms.GroupBox();
        this.EMAILdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.PHONEdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.ADRdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.AddressLabel = new System.Windows.Forms.Label();
        this.EmailLabel = new System.Windows.Forms.Label();
        this.PhoneLabel = new System.Windows.Forms.Label();
        this.PersonalityDocumentZGroupBox = new System.Windows.Forms.GroupBox();
        this.Z_DOCNUMdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.Z_DOCSERdbcTextBox = new PriteTra.UI.DbcTextBox();
        this.NumberZLabel = new System.Windows.Forms.Label();
        this.SeriesZLabel = new System.Windows.Forms.Label();
        this.EnpZLabel = new System.Windows.Forms.Label();
        this.BirthdayZLabel = new System.Windows.Forms.Label();
        this.PatronymicZLabel = new System.Windows.Forms.Label();
        this.FirstNameZLabel = new System.Windows.Forms.Label();
        this.LastNameZLabel = new System.Windows.Forms.Label();
        this.SearchZButton = new System.Windows.Forms.Button();
        this.AttachedDocumentsGroupBox = new System.Windows.Forms.GroupBox();
        this.FileListView = new PriteTra.UI.DbcListView2();
        this.FileAddLinkLabel = new System.Windows.Forms.LinkLabel();
        this.FileDelLinkLabel = new System.Windows.Forms.LinkLabel();
        this.GetToWorkButton = new System.Windows.Forms.Button();
        this.AdminCommentsGroupBox = new System.Windows.Forms.GroupBox();
        this.CommentsDbcTextBox = new PriteTra.UI.DbcTextBox();
        this.splitContainer2 = new System.Windows.Forms.SplitContainer();
        this.panel2 = new System.Windows.Forms.Panel();
        this.InformedBox = new PriteTra.UI.DbcCheckBox();
        this.AppealTypeVcLibLinkBox = new PriteTra.UI.DbcLinkBox();
        this.POSCheckBox = new PriteTra.UI.DbcCheckBox();
        this.IsCovidLabel = new System.Windows.Forms.Label();
        this.VaccinationCovidDbcComboBoxTbl = new PriteTra.UI.DbcCheckBox();
        this.VaccinationCovidLabel = new System.Windows.Forms.Label();
        this.IsCovidDbcComboBoxTbl = new PriteTra.UI.DbcCheckBox();
        this.TimeLabel = new System.Windows.Forms.Label();
        this.TimeIszlDateTimeBox = new PriteTra.UI.DbcDateBox2();
        this.DT_CROSSiszlDateTimeBox = new PriteTra.UI.DbcDateBox2();
        this.DT_CROSSlabel = new System.Windows.Forms.Label();
        this.SignOfDirection = new System.Windows.Forms.Label();
        this.PR_OUTdbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.DataPlanDateBox = new PriteTra.UI.DbcDateBox2();
        this.AppealObjectLabel = new System.Windows.Forms.Label();
        this.DateIszlDateTimeBox = new PriteTra.UI.DbcDateBox2();
        this.ResponsibleEmployee = new System.Windows.Forms.Label();
        this.AcceptedEmployee = new System.Windows.Forms.Label();
        this.SaveButton = new System.Windows.Forms.Button();
        this.WritingGroupBox = new System.Windows.Forms.GroupBox();
        this.AppealDateLabel = new System.Windows.Forms.Label();
        this.AddressedToBossDbcCheckBox = new PriteTra.UI.DbcCheckBox();
        this.DateTimeWritingVcLibDateBox = new PriteTra.UI.VCLibDateBox();
        this.NumberWritingDbcTextBox = new PriteTra.UI.DbcTextBox();
        this.AppealNumberLabel = new System.Windows.Forms.Label();
        this.NumLabel = new PriteTra.UI.DbcLabel();
        this.AppealResultLabel = new System.Windows.Forms.Label();
        this.DateTimeCreateLabel = new System.Windows.Forms.Label();
        this.ResultDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.NumberLabel = new System.Windows.Forms.Label();
        this.DataPlan2linkLabel = new System.Windows.Forms.LinkLabel();
        this.IrpTypeLabel = new System.Windows.Forms.Label();
        this.CloseOrOpenAppealButton = new System.Windows.Forms.Button();
        this.SourceOfReceiptLabel = new System.Windows.Forms.Label();
        this.AppealStatusesHistoryGroupBox = new System.Windows.Forms.GroupBox();
        this.StatusesDbcListView = new PriteTra.UI.DbcListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.HowDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.SendLabel = new System.Windows.Forms.Label();
        this.DateCloseLabel = new System.Windows.Forms.Label();
        this.ReceiptOrganizationLabel = new System.Windows.Forms.Label();
        this.AcceptedMeasuresGroupBox = new System.Windows.Forms.GroupBox();
        this.ResultDbcTextBox = new PriteTra.UI.DbcTextBox();
        this.ThemeLabel = new System.Windows.Forms.Label();
        this.SubmitForReviewdbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.Otv_tDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.HowLabel = new System.Windows.Forms.Label();
        this.WAYvcLibLinkBox = new PriteTra.UI.DbcLinkBox();
        this.Otv_tLabel = new System.Windows.Forms.Label();
        this.ContentGroupBox = new System.Windows.Forms.GroupBox();
        this.TextDbcTextBox = new PriteTra.UI.DbcTextBox();
        this.ThemeVCLibLinkBox = new PriteTra.UI.DbcLinkBox();
        this.DateCloseDateBox = new PriteTra.UI.VCLibDateBox();
        this.DataPlanLabel = new System.Windows.Forms.Label();
        this.ComplaintGroupBox = new System.Windows.Forms.GroupBox();
        this.InitiatorDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.Zh_dDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.ReturningOrganizationLabel = new System.Windows.Forms.Label();
        this.Zh_dLabel = new System.Windows.Forms.Label();
        this.ReturningOrganizationDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.SolutionDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
        this.SumReturnIszlNumBox = new PriteTra.UI.DbcNumBox();
        this.SolutionLabel = new System.Windows.Forms.Label();
        this.ReturnMoneyLabel = new System.Windows.Forms.Label();
        this.InitiatorLabel = new System.Windows.Forms.Label();
        this.DateReturnVcLibDateBox = new PriteTra.UI.VCLibDateBox();
        this.MoneyReturnDateLabel = new System.Windows.Forms.Label();
        this.DataPlan2DateBox = new PriteTra.UI.DbcDateBox2();
        this.ClearButton = new System.Windows.Forms.Button();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.PersonalDataGroupBox.SuspendLayout();
        this.GroupBoxIN.SuspendLayout();
        this.PersonalityDocumentINGroupBox.SuspendLayout();
        this.GroupBoxZ.SuspendLayout();
        this.ContactsGroupBox.SuspendLayout();
        this.PersonalityDocumentZGroupBox.SuspendLayout();
        this.AttachedDocumentsGroupBox.SuspendLayout();
        this.AdminCommentsGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
        this.splitContainer2.Panel1.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        this.panel2.SuspendLayout();
        this.WritingGroupBox.SuspendLayout();
        this.AppealStatusesHistoryGroupBox.SuspendLayout();
        this.AcceptedMeasuresGroupBox.SuspendLayout();
        this.ContentGroupBox.SuspendLayout();
        this.ComplaintGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainer1
        // 
        this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
        this.splitContainer1.Panel1.Controls.Add(this.panel1);
        this.splitContainer1.Panel1MinSize = 440;
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
        this.splitContainer1.Panel2MinSize = 640;
        this.splitContainer1.Size = new System.Drawing.Size(1119, 887);
        this.splitContainer1.SplitterDistance = 442;
        this.splitContainer1.SplitterWidth = 6;
        this.splitContainer1.TabIndex = 56;
        // 
        // panel1
        // 
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.ReturnToWorkButton);
        this.panel1.Controls.Add(this.PersonalDataGroupBox);
        this.panel1.Controls.Add(this.AttachedDocumentsGroupBox);
        this.panel1.Controls.Add(this.GetToWorkButton);
        this.panel1.Controls.Add(this.AdminCommentsGroupBox);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(442, 887);
        this.panel1.TabIndex = 0;
        // 
        // ReturnToWorkButton
        // 
        this.ReturnToWorkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.ReturnToWorkButton.Enabled = false;
        this.ReturnToWorkButton.Location = new System.Drawing.Point(302, 851);
        this.ReturnToWorkButton.Name = "ReturnToWorkButton";
        this.ReturnToWorkButton.Size = new System.Drawing.Size(131, 26);
        this.ReturnToWorkButton.TabIndex = 8;
        this.ReturnToWorkButton.Text = "Вернуть на доработку";
        this.ReturnToWorkButton.UseVisualStyleBackColor = true;
        this.ReturnToWorkButton.Visible = false;
        this.ReturnToWorkButton.Click += new System.EventHandler(this.ReturnToWorkButton_Click);
        // 
        // PersonalDataGroupBox
        // 
        this.PersonalDataGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.PersonalDataGroupBox.Controls.Add(this.MatchesDbcCheckBox);
        this.PersonalDataGroupBox.Controls.Add(this.GroupBoxIN);
        this.PersonalDataGroupBox.Controls.Add(this.GroupBoxZ);
        this.PersonalDataGroupBox.Location = new System.Drawing.Point(4, 5);
        this.PersonalDataGroupBox.Name = "PersonalDataGroupBox";
        this.PersonalDataGroupBox.Size = new System.Drawing.Size(432, 632);
        this.PersonalDataGroupBox.TabIndex = 0;
        this.PersonalDataGroupBox.TabStop = false;
        this.PersonalDataGroupBox.Text = "Персональные данные";
        // 
        // MatchesDbcCheckBox
        // 
        this.MatchesDbcCheckBox.AutoSize = true;
        this.MatchesDbcCheckBox.Location = new System.Drawing.Point(9, 347);
        this.MatchesDbcCheckBox.Name = "MatchesDbcCheckBox";
        this.MatchesDbcCheckBox.Size = new System.Drawing.Size(170, 17);
        this.MatchesDbcCheckBox.TabIndex = 1;
        this.MatchesDbcCheckBox.Text = "ЗЛ совпадает с заявителем";
        this.MatchesDbcCheckBox.UseVisualStyleBackColor = true;
        // 
        // GroupBoxIN
        // 
        this.GroupBoxIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.GroupBoxIN.Controls.Add(this.IN_RDdbcComboBoxTbl);
        this.GroupBoxIN.Controls.Add(this.DegreeOfKinshipLabel);
        this.GroupBoxIN.Controls.Add(this.DeleteInsuredIN_btn);
        this.GroupBoxIN.Controls.Add(this.PersonalityDocumentINGroupBox);
        this.GroupBoxIN.Controls.Add(this.IN_ENPdbcTextBox);
        this.GroupBoxIN.Controls.Add(this.IN_DRvcLibDateBox);
        this.GroupBoxIN.Controls.Add(this.IN_OdbcTextBox);
        this.GroupBoxIN.Controls.Add(this.IN_IdbcTextBox);
        this.GroupBoxIN.Controls.Add(this.IN_FdbcTextBox);
        this.GroupBoxIN.Controls.Add(this.EnpINLabel);
        this.GroupBoxIN.Controls.Add(this.BirthdayINLabel);
        this.GroupBoxIN.Controls.Add(this.PatronymicINLabel);
        this.GroupBoxIN.Controls.Add(this.FirstNameINLabel);
        this.GroupBoxIN.Controls.Add(this.LastNameINLabel);
        this.GroupBoxIN.Controls.Add(this.SearchINButton);
        this.GroupBoxIN.Location = new System.Drawing.Point(9, 369);
        this.GroupBoxIN.Name = "GroupBoxIN";
        this.GroupBoxIN.Size = new System.Drawing.Size(415, 253);
        this.GroupBoxIN.TabIndex = 2;
        this.GroupBoxIN.TabStop = false;
        this.GroupBoxIN.Text = "Застрахованное лицо, в отношении которого поступило обращение";
        // 
        // IN_RDdbcComboBoxTbl
        // 
        this.IN_RDdbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.IN_RDdbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.IN_RDdbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.IN_RDdbcComboBoxTbl.FormattingEnabled = true;
        this.IN_RDdbcComboBoxTbl.Location = new System.Drawing.Point(325, 201);
        this.IN_RDdbcComboBoxTbl.Name = "IN_RDdbcComboBoxTbl";
        this.IN_RDdbcComboBoxTbl.Size = new System.Drawing.Size(78, 21);
        this.IN_RDdbcComboBoxTbl.TabIndex = 10;
        // 
        // DegreeOfKinshipLabel
        // 
        this.DegreeOfKinshipLabel.AutoSize = true;
        this.DegreeOfKinshipLabel.Location = new System.Drawing.Point(226, 204);
        this.DegreeOfKinshipLabel.Name = "DegreeOfKinshipLabel";
        this.DegreeOfKinshipLabel.Size = new System.Drawing.Size(93, 13);
        this.DegreeOfKinshipLabel.TabIndex = 21;
        this.DegreeOfKinshipLabel.Text = "Степень родства";
        // 
        // DeleteInsuredIN_btn
        // 
        this.DeleteInsuredIN_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.DeleteInsuredIN_btn.Location = new System.Drawing.Point(334, 46);
        this.DeleteInsuredIN_btn.Name = "DeleteInsuredIN_btn";
        this.DeleteInsuredIN_btn.Size = new System.Drawing.Size(75, 23);
        this.DeleteInsuredIN_btn.TabIndex = 3;
        this.DeleteInsuredIN_btn.TabStop = false;
        this.DeleteInsuredIN_btn.Text = "Удалить";
        this.DeleteInsuredIN_btn.UseVisualStyleBackColor = true;
        this.DeleteInsuredIN_btn.Click += new System.EventHandler(this.DeleteInsuredIN_btn_Click);
        // 
        // PersonalityDocumentINGroupBox
        // 
        this.PersonalityDocumentINGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.PersonalityDocumentINGroupBox.Controls.Add(this.IN_DOCNUMdbcTextBox);
        this.PersonalityDocumentINGroupBox.Controls.Add(this.IN_DOCSERdbcTextBox);
        this.PersonalityDocumentINGroupBox.Controls.Add(this.NumberINLabel);
        this.PersonalityDocumentINGroupBox.Controls.Add(this.SeriesINLabel);
        this.PersonalityDocumentINGroupBox.Location = new System.Drawing.Point(235, 71);
        this.PersonalityDocumentINGroupBox.Name = "PersonalityDocumentINGroupBox";
        this.PersonalityDocumentINGroupBox.Size = new System.Drawing.Size(174, 98);
        this.PersonalityDocumentINGroupBox.TabIndex = 11;
        this.PersonalityDocumentINGroupBox.TabStop = false;
        this.PersonalityDocumentINGroupBox.Text = "Документ, уд. личность";
        // 
        // IN_DOCNUMdbcTextBox
        // 
        this.IN_DOCNUMdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.IN_DOCNUMdbcTextBox.Location = new System.Drawing.Point(53, 71);
        this.IN_DOCNUMdbcTextBox.Name = "IN_DOCNUMdbcTextBox";
        this.IN_DOCNUMdbcTextBox.Size = new System.Drawing.Size(115, 20);
        this.IN_DOCNUMdbcTextBox.TabIndex = 2;
        // 
        // IN_DOCSERdbcTextBox
        // 
        this.IN_DOCSERdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.IN_DOCSERdbcTextBox.Location = new System.Drawing.Point(53, 45);
        this.IN_DOCSERdbcTextBox.Name = "IN_DOCSERdbcTextBox";
        this.IN_DOCSERdbcTextBox.Size = new System.Drawing.Size(115, 20);
        this.IN_DOCSERdbcTextBox.TabIndex = 1;
        // 
        // NumberINLabel
        // 
        this.NumberINLabel.AutoSize = true;
        this.NumberINLabel.Location = new System.Drawing.Point(6, 72);
        this.NumberINLabel.Name = "NumberINLabel";
        this.NumberINLabel.Size = new System.Drawing.Size(41, 13);
        this.NumberINLabel.TabIndex = 20;
        this.NumberINLabel.Text = "Номер";
        // 
        // SeriesINLabel
        // 
        this.SeriesINLabel.AutoSize = true;
        this.SeriesINLabel.Location = new System.Drawing.Point(6, 46);
        this.SeriesINLabel.Name = "SeriesINLabel";
        this.SeriesINLabel.Size = new System.Drawing.Size(38, 13);
        this.SeriesINLabel.TabIndex = 19;
        this.SeriesINLabel.Text = "Серия";
        // 
        // IN_ENPdbcTextBox
        // 
        this.IN_ENPdbcTextBox.Location = new System.Drawing.Point(104, 201);
        this.IN_ENPdbcTextBox.Name = "IN_ENPdbcTextBox";
        this.IN_ENPdbcTextBox.Size = new System.Drawing.Size(116, 20);
        this.IN_ENPdbcTextBox.TabIndex = 9;
        // 
        // IN_DRvcLibDateBox
        // 
        this.IN_DRvcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.IN_DRvcLibDateBox.EditTextInShortDateFromat = true;
        this.IN_DRvcLibDateBox.Location = new System.Drawing.Point(104, 149);
        this.IN_DRvcLibDateBox.Name = "IN_DRvcLibDateBox";
        this.IN_DRvcLibDateBox.Size = new System.Drawing.Size(116, 20);
        this.IN_DRvcLibDateBox.TabIndex = 7;
        // 
        // IN_OdbcTextBox
        // 
        this.IN_OdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.IN_OdbcTextBox.Location = new System.Drawing.Point(104, 123);
        this.IN_OdbcTextBox.Name = "IN_OdbcTextBox";
        this.IN_OdbcTextBox.Size = new System.Drawing.Size(118, 20);
        this.IN_OdbcTextBox.TabIndex = 6;
        this.IN_OdbcTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
        // 
        // IN_IdbcTextBox
        // 
        this.IN_IdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.IN_IdbcTextBox.Location = new System.Drawing.Point(104, 97);
        this.IN_IdbcTextBox.Name = "IN_IdbcTextBox";
        this.IN_IdbcTextBox.Size = new System.Drawing.Size(118, 20);
        this.IN_IdbcTextBox.TabIndex = 5;
        this.IN_IdbcTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
        // 
        // IN_FdbcTextBox
        // 
        this.IN_FdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.IN_FdbcTextBox.Location = new System.Drawing.Point(104, 71);
        this.IN_FdbcTextBox.Name = "IN_FdbcTextBox";
        this.IN_FdbcTextBox.Size = new System.Drawing.Size(118, 20);
        this.IN_FdbcTextBox.TabIndex = 4;
        this.IN_FdbcTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
        // 
        // EnpINLabel
        // 
        this.EnpINLabel.AutoSize = true;
        this.EnpINLabel.Location = new System.Drawing.Point(15, 204);
        this.EnpINLabel.Name = "EnpINLabel";
        this.EnpINLabel.Size = new System.Drawing.Size(30, 13);
        this.EnpINLabel.TabIndex = 35;
        this.EnpINLabel.Text = "ЕНП";
        // 
        // BirthdayINLabel
        // 
        this.BirthdayINLabel.AutoSize = true;
        this.BirthdayINLabel.Location = new System.Drawing.Point(15, 152);
        this.BirthdayINLabel.Name = "BirthdayINLabel";
        this.BirthdayINLabel.Size = new System.Drawing.Size(86, 13);
        this.BirthdayINLabel.TabIndex = 34;
        this.BirthdayINLabel.Text = "Дата рождения";
        // 
        // PatronymicINLabel
        // 
        this.PatronymicINLabel.AutoSize = true;
        this.PatronymicINLabel.Location = new System.Drawing.Point(15, 126);
        this.PatronymicINLabel.Name = "PatronymicINLabel";
        this.PatronymicINLabel.Size = new System.Drawing.Size(54, 13);
        this.PatronymicINLabel.TabIndex = 33;
        this.PatronymicINLabel.Text = "Отчество";
        // 
        // FirstNameINLabel
        // 
        this.FirstNameINLabel.AutoSize = true;
        this.FirstNameINLabel.Location = new System.Drawing.Point(15, 100);
        this.FirstNameINLabel.Name = "FirstNameINLabel";
        this.FirstNameINLabel.Size = new System.Drawing.Size(29, 13);
        this.FirstNameINLabel.TabIndex = 32;
        this.FirstNameINLabel.Text = "Имя";
        // 
        // LastNameINLabel
        // 
        this.LastNameINLabel.AutoSize = true;
        this.LastNameINLabel.Location = new System.Drawing.Point(13, 74);
        this.LastNameINLabel.Name = "LastNameINLabel";
        this.LastNameINLabel.Size = new System.Drawing.Size(56, 13);
        this.LastNameINLabel.TabIndex = 31;
        this.LastNameINLabel.Text = "Фамилия";
        // 
        // SearchINButton
        // 
        this.SearchINButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.SearchINButton.Location = new System.Drawing.Point(334, 17);
        this.SearchINButton.Name = "SearchINButton";
        this.SearchINButton.Size = new System.Drawing.Size(75, 23);
        this.SearchINButton.TabIndex = 1;
        this.SearchINButton.TabStop = false;
        this.SearchINButton.Text = "Найти";
        this.SearchINButton.UseVisualStyleBackColor = true;
        this.SearchINButton.Click += new System.EventHandler(this.SearchINButton_Click);
        // 
        // GroupBoxZ
        // 
        this.GroupBoxZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.GroupBoxZ.BackColor = System.Drawing.SystemColors.Control;
        this.GroupBoxZ.Controls.Add(this.DeleteInsuredZ_btn);
        this.GroupBoxZ.Controls.Add(this.Z_ENPdbcTextBox);
        this.GroupBoxZ.Controls.Add(this.Z_DRvcLibDateBox);
        this.GroupBoxZ.Controls.Add(this.Z_OdbcTextBox);
        this.GroupBoxZ.Controls.Add(this.Z_IdbcTextBox);
        this.GroupBoxZ.Controls.Add(this.Z_FdbcTextBox);
        this.GroupBoxZ.Controls.Add(this.ContactsGroupBox);
        this.GroupBoxZ.Controls.Add(this.PersonalityDocumentZGroupBox);
        this.GroupBoxZ.Controls.Add(this.EnpZLabel);
        this.GroupBoxZ.Controls.Add(this.BirthdayZLabel);
        this.GroupBoxZ.Controls.Add(this.PatronymicZLabel);
        this.GroupBoxZ.Controls.Add(this.FirstNameZLabel);
        this.GroupBoxZ.Controls.Add(this.LastNameZLabel);
        this.GroupBoxZ.Controls.Add(this.SearchZButton);
        this.GroupBoxZ.Location = new System.Drawing.Point(9, 15);
        this.GroupBoxZ.Name = "GroupBoxZ";
        this.GroupBoxZ.Size = new System.Drawing.Size(415, 328);
        this.GroupBoxZ.TabIndex = 0;
        this.GroupBoxZ.TabStop = false;
        this.GroupBoxZ.Text = "Заявитель";
        // 
        // DeleteInsuredZ_btn
        // 
        this.DeleteInsuredZ_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.DeleteInsuredZ_btn.Location = new System.Drawing.Point(334, 43);
        this.DeleteInsuredZ_btn.Name = "DeleteInsuredZ_btn";
        this.DeleteInsuredZ_btn.Size = new System.Drawing.Size(75, 23);
        this.DeleteInsuredZ_btn.TabIndex = 3;
        this.DeleteInsuredZ_btn.TabStop = false;
        this.DeleteInsuredZ_btn.Text = "Удалить";
        this.DeleteInsuredZ_btn.UseVisualStyleBackColor = true;
        this.DeleteInsuredZ_btn.Click += new System.EventHandler(this.DeleteInsuredZ_btn_Click);
        // 
        // Z_ENPdbcTextBox
        // 
        this.Z_ENPdbcTextBox.Location = new System.Drawing.Point(111, 173);
        this.Z_ENPdbcTextBox.Name = "Z_ENPdbcTextBox";
        this.Z_ENPdbcTextBox.Size = new System.Drawing.Size(116, 20);
        this.Z_ENPdbcTextBox.TabIndex = 8;
        // 
        // Z_DRvcLibDateBox
        // 
        this.Z_DRvcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.Z_DRvcLibDateBox.EditTextInShortDateFromat = true;
        this.Z_DRvcLibDateBox.Location = new System.Drawing.Point(111, 147);
        this.Z_DRvcLibDateBox.Name = "Z_DRvcLibDateBox";
        this.Z_DRvcLibDateBox.Size = new System.Drawing.Size(116, 20);
        this.Z_DRvcLibDateBox.TabIndex = 7;
        // 
        // Z_OdbcTextBox
        // 
        this.Z_OdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Z_OdbcTextBox.Location = new System.Drawing.Point(111, 121);
        this.Z_OdbcTextBox.Name = "Z_OdbcTextBox";
        this.Z_OdbcTextBox.Size = new System.Drawing.Size(118, 20);
        this.Z_OdbcTextBox.TabIndex = 6;
        this.Z_OdbcTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
        // 
        // Z_IdbcTextBox
        // 
        this.Z_IdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Z_IdbcTextBox.Location = new System.Drawing.Point(111, 95);
        this.Z_IdbcTextBox.Name = "Z_IdbcTextBox";
        this.Z_IdbcTextBox.Size = new System.Drawing.Size(118, 20);
        this.Z_IdbcTextBox.TabIndex = 5;
        this.Z_IdbcTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
        // 
        // Z_FdbcTextBox
        // 
        this.Z_FdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Z_FdbcTextBox.Location = new System.Drawing.Point(111, 69);
        this.Z_FdbcTextBox.Name = "Z_FdbcTextBox";
        this.Z_FdbcTextBox.Size = new System.Drawing.Size(118, 20);
        this.Z_FdbcTextBox.TabIndex = 4;
        this.Z_FdbcTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
        // 
        // ContactsGroupBox
        // 
        this.ContactsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ContactsGroupBox.Controls.Add(this.EMAILdbcTextBox);
        this.ContactsGroupBox.Controls.Add(this.PHONEdbcTextBox);
        this.ContactsGroupBox.Controls.Add(this.ADRdbcTextBox);
        this.ContactsGroupBox.Controls.Add(this.AddressLabel);
        this.ContactsGroupBox.Controls.Add(this.EmailLabel);
        this.ContactsGroupBox.Controls.Add(this.PhoneLabel);
        this.ContactsGroupBox.Location = new System.Drawing.Point(9, 225);
        this.ContactsGroupBox.Name = "ContactsGroupBox";
        this.ContactsGroupBox.Size = new System.Drawing.Size(400, 96);
        this.ContactsGroupBox.TabIndex = 11;
        this.ContactsGroupBox.TabStop = false;
        this.ContactsGroupBox.Text = "Контакты";
        // 
        // EMAILdbcTextBox
        // 
        this.EMAILdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.EMAILdbcTextBox.Location = new System.Drawing.Point(70, 69);
        this.EMAILdbcTextBox.Name = "EMAILdbcTextBox";
        this.EMAILdbcTextBox.Size = new System.Drawing.Size(324, 20);
        this.EMAILdbcTextBox.TabIndex = 2;
        // 
        // PHONEdbcTextBox
        // 
        this.PHONEdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.PHONEdbcTextBox.Location = new System.Drawing.Point(70, 43);
        this.PHONEdbcTextBox.Name = "PHONEdbcTextBox";
        this.PHONEdbcTextBox.Size = new System.Drawing.Size(324, 20);
        this.PHONEdbcTextBox.TabIndex = 1;
        // 
        // ADRdbcTextBox
        // 
        this.ADRdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ADRdbcTextBox.Location = new System.Drawing.Point(70, 17);
        this.ADRdbcTextBox.Name = "ADRdbcTextBox";
        this.ADRdbcTextBox.Size = new System.Drawing.Size(324, 20);
        this.ADRdbcTextBox.TabIndex = 0;
        // 
        // AddressLabel
        // 
        this.AddressLabel.AutoSize = true;
        this.AddressLabel.Location = new System.Drawing.Point(6, 21);
        this.AddressLabel.Name = "AddressLabel";
        this.AddressLabel.Size = new System.Drawing.Size(38, 13);
        this.AddressLabel.TabIndex = 18;
        this.AddressLabel.Text = "Адрес";
        // 
        // EmailLabel
        // 
        this.EmailLabel.AutoSize = true;
        this.EmailLabel.Location = new System.Drawing.Point(9, 73);
        this.EmailLabel.Name = "EmailLabel";
        this.EmailLabel.Size = new System.Drawing.Size(35, 13);
        this.EmailLabel.TabIndex = 20;
        this.EmailLabel.Text = "E-mail";
        // 
        // PhoneLabel
        // 
        this.PhoneLabel.AutoSize = true;
        this.PhoneLabel.Location = new System.Drawing.Point(6, 47);
        this.PhoneLabel.Name = "PhoneLabel";
        this.PhoneLabel.Size = new System.Drawing.Size(52, 13);
        this.PhoneLabel.TabIndex = 19;
        this.PhoneLabel.Text = "Телефон";
        // 
        // PersonalityDocumentZGroupBox
        // 
        this.PersonalityDocumentZGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.PersonalityDocumentZGroupBox.Controls.Add(this.Z_DOCNUMdbcTextBox);
        this.PersonalityDocumentZGroupBox.Controls.Add(this.Z_DOCSERdbcTextBox);
        this.PersonalityDocumentZGroupBox.Controls.Add(this.NumberZLabel);
        this.PersonalityDocumentZGroupBox.Controls.Add(this.SeriesZLabel);
        this.PersonalityDocumentZGroupBox.Location = new System.Drawing.Point(235, 73);
        this.PersonalityDocumentZGroupBox.Name = "PersonalityDocumentZGroupBox";
        this.PersonalityDocumentZGroupBox.Size = new System.Drawing.Size(174, 100);
        this.PersonalityDocumentZGroupBox.TabIndex = 10;
        this.PersonalityDocumentZGroupBox.TabStop = false;
        this.PersonalityDocumentZGroupBox.Text = "Документ, уд. личность";
        // 
        // Z_DOCNUMdbcTextBox
        // 
        this.Z_DOCNUMdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Z_DOCNUMdbcTextBox.Location = new System.Drawing.Point(53, 70);
        this.Z_DOCNUMdbcTextBox.Name = "Z_DOCNUMdbcTextBox";
        this.Z_DOCNUMdbcTextBox.Size = new System.Drawing.Size(115, 20);
        this.Z_DOCNUMdbcTextBox.TabIndex = 2;
        // 
        // Z_DOCSERdbcTextBox
        // 
        this.Z_DOCSERdbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Z_DOCSERdbcTextBox.Location = new System.Drawing.Point(53, 46);
        this.Z_DOCSERdbcTextBox.Name = "Z_DOCSERdbcTextBox";
        this.Z_DOCSERdbcTextBox.Size = new System.Drawing.Size(115, 20);
        this.Z_DOCSERdbcTextBox.TabIndex = 1;
        // 
        // NumberZLabel
        // 
        this.NumberZLabel.AutoSize = true;
        this.NumberZLabel.Location = new System.Drawing.Point(6, 73);
        this.NumberZLabel.Name = "NumberZLabel";
        this.NumberZLabel.Size = new System.Drawing.Size(41, 13);
        this.NumberZLabel.TabIndex = 20;
        this.NumberZLabel.Text = "Номер";
        // 
        // SeriesZLabel
        // 
        this.SeriesZLabel.AutoSize = true;
        this.SeriesZLabel.Location = new System.Drawing.Point(7, 50);
        this.SeriesZLabel.Name = "SeriesZLabel";
        this.SeriesZLabel.Size = new System.Drawing.Size(38, 13);
        this.SeriesZLabel.TabIndex = 19;
        this.SeriesZLabel.Text = "Серия";
        // 
        // EnpZLabel
        // 
        this.EnpZLabel.AutoSize = true;
        this.EnpZLabel.Location = new System.Drawing.Point(12, 176);
        this.EnpZLabel.Name = "EnpZLabel";
        this.EnpZLabel.Size = new System.Drawing.Size(30, 13);
        this.EnpZLabel.TabIndex = 16;
        this.EnpZLabel.Text = "ЕНП";
        // 
        // BirthdayZLabel
        // 
        this.BirthdayZLabel.AutoSize = true;
        this.BirthdayZLabel.Location = new System.Drawing.Point(12, 152);
        this.BirthdayZLabel.Name = "BirthdayZLabel";
        this.BirthdayZLabel.Size = new System.Drawing.Size(86, 13);
        this.BirthdayZLabel.TabIndex = 15;
        this.BirthdayZLabel.Text = "Дата рождения";
        // 
        // PatronymicZLabel
        // 
        this.PatronymicZLabel.AutoSize = true;
        this.PatronymicZLabel.Location = new System.Drawing.Point(12, 124);
        this.PatronymicZLabel.Name = "PatronymicZLabel";
        this.PatronymicZLabel.Size = new System.Drawing.Size(54, 13);
        this.PatronymicZLabel.TabIndex = 14;
        this.PatronymicZLabel.Text = "Отчество";
        // 
        // FirstNameZLabel
        // 
        this.FirstNameZLabel.AutoSize = true;
        this.FirstNameZLabel.Location = new System.Drawing.Point(12, 98);
        this.FirstNameZLabel.Name = "FirstNameZLabel";
        this.FirstNameZLabel.Size = new System.Drawing.Size(29, 13);
        this.FirstNameZLabel.TabIndex = 13;
        this.FirstNameZLabel.Text = "Имя";
        // 
        // LastNameZLabel
        // 
        this.LastNameZLabel.AutoSize = true;
        this.LastNameZLabel.Location = new System.Drawing.Point(11, 72);
        this.LastNameZLabel.Name = "LastNameZLabel";
        this.LastNameZLabel.Size = new System.Drawing.Size(56, 13);
        this.LastNameZLabel.TabIndex = 12;
        this.LastNameZLabel.Text = "Фамилия";
        // 
        // SearchZButton
        // 
        this.SearchZButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.SearchZButton.Location = new System.Drawing.Point(334, 14);
        this.SearchZButton.Name = "SearchZButton";
        this.SearchZButton.Size = new System.Drawing.Size(75, 23);
        this.SearchZButton.TabIndex = 1;
        this.SearchZButton.TabStop = false;
        this.SearchZButton.Text = "Найти";
        this.SearchZButton.UseVisualStyleBackColor = true;
        this.SearchZButton.Click += new System.EventHandler(this.SearchZButton_Click);
        // 
        // AttachedDocumentsGroupBox
        // 
        this.AttachedDocumentsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.AttachedDocumentsGroupBox.Controls.Add(this.FileListView);
        this.AttachedDocumentsGroupBox.Controls.Add(this.FileAddLinkLabel);
        this.AttachedDocumentsGroupBox.Controls.Add(this.FileDelLinkLabel);
        this.AttachedDocumentsGroupBox.Location = new System.Drawing.Point(4, 643);
        this.AttachedDocumentsGroupBox.Name = "AttachedDocumentsGroupBox";
        this.AttachedDocumentsGroupBox.Size = new System.Drawing.Size(432, 121);
        this.AttachedDocumentsGroupBox.TabIndex = 6;
        this.AttachedDocumentsGroupBox.TabStop = false;
        this.AttachedDocumentsGroupBox.Text = "Прикрепленные документы";
        // 
        // FileListView
        // 
        this.FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.FileListView.CanAddObjects = false;
        this.FileListView.ForceReadOnly = false;
        this.FileListView.FullRowSelect = true;
        this.FileListView.GridLines = true;
        this.FileListView.HideSelection = false;
        this.FileListView.Location = new System.Drawing.Point(6, 28);
        this.FileListView.Name = "FileListView";
        this.FileListView.OwnerDraw = true;
        this.FileListView.SelectedObject = null;
        this.FileListView.ShowItemToolTips = true;
        this.FileListView.Size = new System.Drawing.Size(420, 87);
        this.FileListView.StyleType = null;
        this.FileListView.TabIndex = 2;
        this.FileListView.UseCompatibleStateImageBehavior = false;
        this.FileListView.View = System.Windows.Forms.View.Details;
        this.FileListView.ItemActivate += new System.EventHandler(this.FileListView_ItemActivate);
        // 
        // FileAddLinkLabel
        // 
        this.FileAddLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.FileAddLinkLabel.AutoSize = true;
        this.FileAddLinkLabel.Location = new System.Drawing.Point(313, 12);
        this.FileAddLinkLabel.Name = "FileAddLinkLabel";
        this.FileAddLinkLabel.Size = new System.Drawing.Size(57, 13);
        this.FileAddLinkLabel.TabIndex = 0;
        this.FileAddLinkLabel.TabStop = true;
        this.FileAddLinkLabel.Text = "Добавить";
        this.FileAddLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.FileAddLinkLabel_LinkClicked);
        // 
        // FileDelLinkLabel
        // 
        this.FileDelLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.FileDelLinkLabel.AutoSize = true;
        this.FileDelLinkLabel.Location = new System.Drawing.Point(376, 12);
        this.FileDelLinkLabel.Name = "FileDelLinkLabel";
        this.FileDelLinkLabel.Size = new System.Drawing.Size(50, 13);
        this.FileDelLinkLabel.TabIndex = 1;
        this.FileDelLinkLabel.TabStop = true;
        this.FileDelLinkLabel.Text = "Удалить";
        // 
        // GetToWorkButton
        // 
        this.GetToWorkButton.Enabled = false;
        this.GetToWorkButton.Location = new System.Drawing.Point(4, 851);
        this.GetToWorkButton.Name = "GetToWorkButton";
        this.GetToWorkButton.Size = new System.Drawing.Size(131, 26);
        this.GetToWorkButton.TabIndex = 0;
        this.GetToWorkButton.Text = "Принять в работу";
        this.GetToWorkButton.UseVisualStyleBackColor = true;
        this.GetToWorkButton.Click += new System.EventHandler(this.GetToWorkButton_Click);
        // 
        // AdminCommentsGroupBox
        // 
        this.AdminCommentsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.AdminCommentsGroupBox.Controls.Add(this.CommentsDbcTextBox);
        this.AdminCommentsGroupBox.Location = new System.Drawing.Point(4, 770);
        this.AdminCommentsGroupBox.Name = "AdminCommentsGroupBox";
        this.AdminCommentsGroupBox.Size = new System.Drawing.Size(432, 75);
        this.AdminCommentsGroupBox.TabIndex = 7;
        this.AdminCommentsGroupBox.TabStop = false;
        this.AdminCommentsGroupBox.Text = "Замечания администратора";
        // 
        // CommentsDbcTextBox
        // 
        this.CommentsDbcTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.CommentsDbcTextBox.ForceReadOnly = true;
        this.CommentsDbcTextBox.Location = new System.Drawing.Point(3, 16);
        this.CommentsDbcTextBox.Multiline = true;
        this.CommentsDbcTextBox.Name = "CommentsDbcTextBox";
        this.CommentsDbcTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.CommentsDbcTextBox.Size = new System.Drawing.Size(426, 56);
        this.CommentsDbcTextBox.TabIndex = 5;
        // 
        // splitContainer2
        // 
        this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer2.Location = new System.Drawing.Point(0, 0);
        this.splitContainer2.Name = "splitContainer2";
        // 
        // splitContainer2.Panel1
        // 
        this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Control;
        this.splitContainer2.Panel1.Controls.Add(this.panel2);
        this.splitContainer2.Panel1MinSize = 614;
        this.splitContainer2.Panel2MinSize = 5;
        this.splitContainer2.Size = new System.Drawing.Size(671, 887);
        this.splitContainer2.SplitterDistance = 619;
        this.splitContainer2.SplitterWidth = 10;
        this.splitContainer2.TabIndex = 0;
        // 
        // panel2
        // 
        this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel2.Controls.Add(this.InformedBox);
        this.panel2.Controls.Add(this.AppealTypeVcLibLinkBox);
        this.panel2.Controls.Add(this.POSCheckBox);
        this.panel2.Controls.Add(this.IsCovidLabel);
        this.panel2.Controls.Add(this.VaccinationCovidDbcComboBoxTbl);
        this.panel2.Controls.Add(this.VaccinationCovidLabel);
        this.panel2.Controls.Add(this.IsCovidDbcComboBoxTbl);
        this.panel2.Controls.Add(this.TimeLabel);
        this.panel2.Controls.Add(this.TimeIszlDateTimeBox);
        this.panel2.Controls.Add(this.DT_CROSSiszlDateTimeBox);
        this.panel2.Controls.Add(this.DT_CROSSlabel);
        this.panel2.Controls.Add(this.SignOfDirection);
        this.panel2.Controls.Add(this.PR_OUTdbcComboBoxTbl);
        this.panel2.Controls.Add(this.DataPlanDateBox);
        this.panel2.Controls.Add(this.AppealObjectLabel);
        this.panel2.Controls.Add(this.DateIszlDateTimeBox);
        this.panel2.Controls.Add(this.ResponsibleEmployee);
        this.panel2.Controls.Add(this.AcceptedEmployee);
        this.panel2.Controls.Add(this.SaveButton);
        this.panel2.Controls.Add(this.WritingGroupBox);
        this.panel2.Controls.Add(this.NumLabel);
        this.panel2.Controls.Add(this.AppealResultLabel);
        this.panel2.Controls.Add(this.DateTimeCreateLabel);
        this.panel2.Controls.Add(this.ResultDbcComboBoxTbl);
        this.panel2.Controls.Add(this.NumberLabel);
        this.panel2.Controls.Add(this.DataPlan2linkLabel);
        this.panel2.Controls.Add(this.IrpTypeLabel);
        this.panel2.Controls.Add(this.CloseOrOpenAppealButton);
        this.panel2.Controls.Add(this.SourceOfReceiptLabel);
        this.panel2.Controls.Add(this.AppealStatusesHistoryGroupBox);
        this.panel2.Controls.Add(this.HowDbcComboBoxTbl);
        this.panel2.Controls.Add(this.SendLabel);
        this.panel2.Controls.Add(this.DateCloseLabel);
        this.panel2.Controls.Add(this.ReceiptOrganizationLabel);
        this.panel2.Controls.Add(this.AcceptedMeasuresGroupBox);
        this.panel2.Controls.Add(this.ThemeLabel);
        this.panel2.Controls.Add(this.SubmitForReviewdbcComboBoxTbl);
        this.panel2.Controls.Add(this.Otv_tDbcComboBoxTbl);
        this.panel2.Controls.Add(this.HowLabel);
        this.panel2.Controls.Add(this.WAYvcLibLinkBox);
        this.panel2.Controls.Add(this.Otv_tLabel);
        this.panel2.Controls.Add(this.ContentGroupBox);
        this.panel2.Controls.Add(this.ThemeVCLibLinkBox);
        this.panel2.Controls.Add(this.DateCloseDateBox);
        this.panel2.Controls.Add(this.DataPlanLabel);
        this.panel2.Controls.Add(this.ComplaintGroupBox);
        this.panel2.Controls.Add(this.DataPlan2DateBox);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(0, 0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(619, 887);
        this.panel2.TabIndex = 0;
        // 
        // InformedBox
        // 
        this.InformedBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.InformedBox.AutoSize = true;
        this.InformedBox.Location = new System.Drawing.Point(450, 234);
        this.InformedBox.Name = "InformedBox";
        this.InformedBox.Size = new System.Drawing.Size(122, 17);
        this.InformedBox.TabIndex = 82;
        this.InformedBox.Text = "Проинформирован";
        this.InformedBox.UseVisualStyleBackColor = true;
        // 
        // AppealTypeVcLibLinkBox
        // 
        this.AppealTypeVcLibLinkBox.AllowDrop = true;
        this.AppealTypeVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.AppealTypeVcLibLinkBox.EnteredText = "";
        this.AppealTypeVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.AppealTypeVcLibLinkBox.Location = new System.Drawing.Point(119, 55);
        this.AppealTypeVcLibLinkBox.Name = "AppealTypeVcLibLinkBox";
        this.AppealTypeVcLibLinkBox.Size = new System.Drawing.Size(210, 20);
        this.AppealTypeVcLibLinkBox.TabIndex = 81;
        this.AppealTypeVcLibLinkBox.OnEdited += new System.EventHandler(this.AppealTypeVcLibLinkBox_OnEdited);
        // 
        // POSCheckBox
        // 
        this.POSCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.POSCheckBox.AutoSize = true;
        this.POSCheckBox.Location = new System.Drawing.Point(450, 214);
        this.POSCheckBox.Name = "POSCheckBox";
        this.POSCheckBox.Size = new System.Drawing.Size(168, 17);
        this.POSCheckBox.TabIndex = 58;
        this.POSCheckBox.Text = "Платформа обратной связи";
        this.POSCheckBox.UseVisualStyleBackColor = true;
        // 
        // IsCovidLabel
        // 
        this.IsCovidLabel.AutoSize = true;
        this.IsCovidLabel.Location = new System.Drawing.Point(6, 214);
        this.IsCovidLabel.Name = "IsCovidLabel";
        this.IsCovidLabel.Size = new System.Drawing.Size(267, 13);
        this.IsCovidLabel.TabIndex = 80;
        this.IsCovidLabel.Text = "Обращение по вопросу коронавирусной инфекции:";
        // 
        // VaccinationCovidDbcComboBoxTbl
        // 
        this.VaccinationCovidDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.VaccinationCovidDbcComboBoxTbl.Location = new System.Drawing.Point(359, 235);
        this.VaccinationCovidDbcComboBoxTbl.Name = "VaccinationCovidDbcComboBoxTbl";
        this.VaccinationCovidDbcComboBoxTbl.Size = new System.Drawing.Size(54, 21);
        this.VaccinationCovidDbcComboBoxTbl.TabIndex = 78;
        // 
        // VaccinationCovidLabel
        // 
        this.VaccinationCovidLabel.AutoSize = true;
        this.VaccinationCovidLabel.Location = new System.Drawing.Point(6, 237);
        this.VaccinationCovidLabel.Name = "VaccinationCovidLabel";
        this.VaccinationCovidLabel.Size = new System.Drawing.Size(344, 13);
        this.VaccinationCovidLabel.TabIndex = 79;
        this.VaccinationCovidLabel.Text = "Обращение по вопросу вакцинации от коронавирусной инфекции:";
        // 
        // IsCovidDbcComboBoxTbl
        // 
        this.IsCovidDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.IsCovidDbcComboBoxTbl.Location = new System.Drawing.Point(359, 211);
        this.IsCovidDbcComboBoxTbl.Name = "IsCovidDbcComboBoxTbl";
        this.IsCovidDbcComboBoxTbl.Size = new System.Drawing.Size(54, 21);
        this.IsCovidDbcComboBoxTbl.TabIndex = 76;
        // 
        // TimeLabel
        // 
        this.TimeLabel.AutoSize = true;
        this.TimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.TimeLabel.Location = new System.Drawing.Point(166, 11);
        this.TimeLabel.Name = "TimeLabel";
        this.TimeLabel.Size = new System.Drawing.Size(49, 13);
        this.TimeLabel.TabIndex = 75;
        this.TimeLabel.Text = "Время:";
        // 
        // TimeIszlDateTimeBox
        // 
        this.TimeIszlDateTimeBox.CustomFormat = "HH:mm";
        this.TimeIszlDateTimeBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.TimeIszlDateTimeBox.Location = new System.Drawing.Point(221, 8);
        this.TimeIszlDateTimeBox.Name = "TimeIszlDateTimeBox";
        this.TimeIszlDateTimeBox.ShowUpDown = true;
        this.TimeIszlDateTimeBox.Size = new System.Drawing.Size(58, 20);
        this.TimeIszlDateTimeBox.TabIndex = 74;
        // 
        // DT_CROSSiszlDateTimeBox
        // 
        this.DT_CROSSiszlDateTimeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.DT_CROSSiszlDateTimeBox.CalendarMonthBackground = System.Drawing.Color.MistyRose;
        this.DT_CROSSiszlDateTimeBox.CustomFormat = "dd.MM.yyyy HH:mm";
        this.DT_CROSSiszlDateTimeBox.ForceReadOnly = true;
        this.DT_CROSSiszlDateTimeBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.DT_CROSSiszlDateTimeBox.Location = new System.Drawing.Point(484, 485);
        this.DT_CROSSiszlDateTimeBox.Name = "DT_CROSSiszlDateTimeBox";
        this.DT_CROSSiszlDateTimeBox.Size = new System.Drawing.Size(120, 20);
        this.DT_CROSSiszlDateTimeBox.TabIndex = 73;
        this.DT_CROSSiszlDateTimeBox.Visible = false;
        // 
        // DT_CROSSlabel
        // 
        this.DT_CROSSlabel.AutoSize = true;
        this.DT_CROSSlabel.Location = new System.Drawing.Point(376, 489);
        this.DT_CROSSlabel.Name = "DT_CROSSlabel";
        this.DT_CROSSlabel.Size = new System.Drawing.Size(102, 13);
        this.DT_CROSSlabel.TabIndex = 72;
        this.DT_CROSSlabel.Text = "Дата направления";
        this.DT_CROSSlabel.Visible = false;
        // 
        // SignOfDirection
        // 
        this.SignOfDirection.AutoSize = true;
        this.SignOfDirection.Location = new System.Drawing.Point(5, 489);
        this.SignOfDirection.Name = "SignOfDirection";
        this.SignOfDirection.Size = new System.Drawing.Size(120, 13);
        this.SignOfDirection.TabIndex = 71;
        this.SignOfDirection.Text = "Признак направления";
        // 
        // PR_OUTdbcComboBoxTbl
        // 
        this.PR_OUTdbcComboBoxTbl.BackColor = System.Drawing.Color.MistyRose;
        this.PR_OUTdbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.PR_OUTdbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.PR_OUTdbcComboBoxTbl.FormattingEnabled = true;
        this.PR_OUTdbcComboBoxTbl.Location = new System.Drawing.Point(132, 486);
        this.PR_OUTdbcComboBoxTbl.Name = "PR_OUTdbcComboBoxTbl";
        this.PR_OUTdbcComboBoxTbl.Size = new System.Drawing.Size(229, 21);
        this.PR_OUTdbcComboBoxTbl.TabIndex = 70;
        this.PR_OUTdbcComboBoxTbl.OnEdited += new System.EventHandler(this.PR_OUTdbcComboBoxTbl_OnEdited);
        // 
        // DataPlanDateBox
        // 
        this.DataPlanDateBox.CustomFormat = "dd.MM.yyyy HH:mm";
        this.DataPlanDateBox.ForceReadOnly = true;
        this.DataPlanDateBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.DataPlanDateBox.Location = new System.Drawing.Point(241, 512);
        this.DataPlanDateBox.Name = "DataPlanDateBox";
        this.DataPlanDateBox.Size = new System.Drawing.Size(120, 20);
        this.DataPlanDateBox.TabIndex = 65;
        // 
        // AppealObjectLabel
        // 
        this.AppealObjectLabel.AutoSize = true;
        this.AppealObjectLabel.Location = new System.Drawing.Point(6, 189);
        this.AppealObjectLabel.Name = "AppealObjectLabel";
        this.AppealObjectLabel.Size = new System.Drawing.Size(108, 13);
        this.AppealObjectLabel.TabIndex = 69;
        this.AppealObjectLabel.Text = "Объект обращения:";
        // 
        // DateIszlDateTimeBox
        // 
        this.DateIszlDateTimeBox.CustomFormat = "dd.MM.yyyy";
        this.DateIszlDateTimeBox.ForceReadOnly = true;
        this.DateIszlDateTimeBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.DateIszlDateTimeBox.Location = new System.Drawing.Point(53, 8);
        this.DateIszlDateTimeBox.Name = "DateIszlDateTimeBox";
        this.DateIszlDateTimeBox.Size = new System.Drawing.Size(97, 20);
        this.DateIszlDateTimeBox.TabIndex = 64;
        // 
        // ResponsibleEmployee
        // 
        this.ResponsibleEmployee.AutoSize = true;
        this.ResponsibleEmployee.Location = new System.Drawing.Point(9, 731);
        this.ResponsibleEmployee.Name = "ResponsibleEmployee";
        this.ResponsibleEmployee.Size = new System.Drawing.Size(144, 13);
        this.ResponsibleEmployee.TabIndex = 62;
        this.ResponsibleEmployee.Text = "Ответственный сотрудник:";
        // 
        // AcceptedEmployee
        // 
        this.AcceptedEmployee.AutoSize = true;
        this.AcceptedEmployee.Location = new System.Drawing.Point(9, 706);
        this.AcceptedEmployee.Name = "AcceptedEmployee";
        this.AcceptedEmployee.Size = new System.Drawing.Size(123, 13);
        this.AcceptedEmployee.TabIndex = 61;
        this.AcceptedEmployee.Text = "Принявший сотрудник:";
        // 
        // SaveButton
        // 
        this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.SaveButton.Location = new System.Drawing.Point(376, 851);
        this.SaveButton.Name = "SaveButton";
        this.SaveButton.Size = new System.Drawing.Size(101, 26);
        this.SaveButton.TabIndex = 21;
        this.SaveButton.Text = "Сохранить";
        this.SaveButton.UseVisualStyleBackColor = false;
        this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
        // 
        // WritingGroupBox
        // 
        this.WritingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.WritingGroupBox.Controls.Add(this.AppealDateLabel);
        this.WritingGroupBox.Controls.Add(this.AddressedToBossDbcCheckBox);
        this.WritingGroupBox.Controls.Add(this.DateTimeWritingVcLibDateBox);
        this.WritingGroupBox.Controls.Add(this.NumberWritingDbcTextBox);
        this.WritingGroupBox.Controls.Add(this.AppealNumberLabel);
        this.WritingGroupBox.Location = new System.Drawing.Point(335, 3);
        this.WritingGroupBox.Name = "WritingGroupBox";
        this.WritingGroupBox.Size = new System.Drawing.Size(275, 99);
        this.WritingGroupBox.TabIndex = 58;
        this.WritingGroupBox.TabStop = false;
        this.WritingGroupBox.Text = "Письменное обращение";
        // 
        // AppealDateLabel
        // 
        this.AppealDateLabel.AutoSize = true;
        this.AppealDateLabel.Location = new System.Drawing.Point(6, 21);
        this.AppealDateLabel.Name = "AppealDateLabel";
        this.AppealDateLabel.Size = new System.Drawing.Size(99, 13);
        this.AppealDateLabel.TabIndex = 51;
        this.AppealDateLabel.Text = "Дата обращения:";
        // 
        // AddressedToBossDbcCheckBox
        // 
        this.AddressedToBossDbcCheckBox.AutoSize = true;
        this.AddressedToBossDbcCheckBox.Location = new System.Drawing.Point(6, 66);
        this.AddressedToBossDbcCheckBox.Name = "AddressedToBossDbcCheckBox";
        this.AddressedToBossDbcCheckBox.Size = new System.Drawing.Size(243, 30);
        this.AddressedToBossDbcCheckBox.TabIndex = 57;
        this.AddressedToBossDbcCheckBox.Text = "Адресовано высшему должностному лицу \r\nсубъекта Российской Федерации";
        this.AddressedToBossDbcCheckBox.UseVisualStyleBackColor = true;
        this.AddressedToBossDbcCheckBox.OnEdited += new System.EventHandler(this.AddressedToBossDbcCheckBox_OnEdited);
        // 
        // DateTimeWritingVcLibDateBox
        // 
        this.DateTimeWritingVcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.DateTimeWritingVcLibDateBox.EditTextInShortDateFromat = true;
        this.DateTimeWritingVcLibDateBox.Location = new System.Drawing.Point(120, 18);
        this.DateTimeWritingVcLibDateBox.Name = "DateTimeWritingVcLibDateBox";
        this.DateTimeWritingVcLibDateBox.Size = new System.Drawing.Size(149, 20);
        this.DateTimeWritingVcLibDateBox.TabIndex = 2;
        this.DateTimeWritingVcLibDateBox.OnEdited += new System.EventHandler(this.DateTimeWritingVcLibDateBox_OnEdited);
        // 
        // NumberWritingDbcTextBox
        // 
        this.NumberWritingDbcTextBox.Location = new System.Drawing.Point(120, 42);
        this.NumberWritingDbcTextBox.Name = "NumberWritingDbcTextBox";
        this.NumberWritingDbcTextBox.Size = new System.Drawing.Size(149, 20);
        this.NumberWritingDbcTextBox.TabIndex = 3;
        // 
        // AppealNumberLabel
        // 
        this.AppealNumberLabel.AutoSize = true;
        this.AppealNumberLabel.Location = new System.Drawing.Point(6, 45);
        this.AppealNumberLabel.Name = "AppealNumberLabel";
        this.AppealNumberLabel.Size = new System.Drawing.Size(107, 13);
        this.AppealNumberLabel.TabIndex = 52;
        this.AppealNumberLabel.Text = "Номер обращения:";
        // 
        // NumLabel
        // 
        this.NumLabel.AutoSize = true;
        this.NumLabel.Location = new System.Drawing.Point(62, 35);
        this.NumLabel.Name = "NumLabel";
        this.NumLabel.Size = new System.Drawing.Size(61, 13);
        this.NumLabel.TabIndex = 49;
        this.NumLabel.Text = "123456789";
        // 
        // AppealResultLabel
        // 
        this.AppealResultLabel.AutoSize = true;
        this.AppealResultLabel.Location = new System.Drawing.Point(6, 858);
        this.AppealResultLabel.Name = "AppealResultLabel";
        this.AppealResultLabel.Size = new System.Drawing.Size(122, 13);
        this.AppealResultLabel.TabIndex = 56;
        this.AppealResultLabel.Text = "Результат обращения:";
        // 
        // DateTimeCreateLabel
        // 
        this.DateTimeCreateLabel.AutoSize = true;
        this.DateTimeCreateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.DateTimeCreateLabel.Location = new System.Drawing.Point(6, 11);
        this.DateTimeCreateLabel.Name = "DateTimeCreateLabel";
        this.DateTimeCreateLabel.Size = new System.Drawing.Size(41, 13);
        this.DateTimeCreateLabel.TabIndex = 0;
        this.DateTimeCreateLabel.Text = "Дата:";
        // 
        // ResultDbcComboBoxTbl
        // 
        this.ResultDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.ResultDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ResultDbcComboBoxTbl.FormattingEnabled = true;
        this.ResultDbcComboBoxTbl.Location = new System.Drawing.Point(154, 855);
        this.ResultDbcComboBoxTbl.Name = "ResultDbcComboBoxTbl";
        this.ResultDbcComboBoxTbl.Size = new System.Drawing.Size(213, 21);
        this.ResultDbcComboBoxTbl.TabIndex = 19;
        // 
        // NumberLabel
        // 
        this.NumberLabel.AutoSize = true;
        this.NumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.NumberLabel.Location = new System.Drawing.Point(6, 35);
        this.NumberLabel.Name = "NumberLabel";
        this.NumberLabel.Size = new System.Drawing.Size(50, 13);
        this.NumberLabel.TabIndex = 4;
        this.NumberLabel.Text = "Номер:";
        // 
        // DataPlan2linkLabel
        // 
        this.DataPlan2linkLabel.AutoSize = true;
        this.DataPlan2linkLabel.Location = new System.Drawing.Point(367, 515);
        this.DataPlan2linkLabel.Name = "DataPlan2linkLabel";
        this.DataPlan2linkLabel.Size = new System.Drawing.Size(54, 13);
        this.DataPlan2linkLabel.TabIndex = 12;
        this.DataPlan2linkLabel.TabStop = true;
        this.DataPlan2linkLabel.Text = "продлить";
        this.DataPlan2linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DataPlan2linkLabel_LinkClicked);
        // 
        // IrpTypeLabel
        // 
        this.IrpTypeLabel.AutoSize = true;
        this.IrpTypeLabel.Location = new System.Drawing.Point(6, 58);
        this.IrpTypeLabel.Name = "IrpTypeLabel";
        this.IrpTypeLabel.Size = new System.Drawing.Size(89, 13);
        this.IrpTypeLabel.TabIndex = 6;
        this.IrpTypeLabel.Text = "Вид обращения:";
        // 
        // CloseOrOpenAppealButton
        // 
        this.CloseOrOpenAppealButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.CloseOrOpenAppealButton.BackColor = System.Drawing.Color.YellowGreen;
        this.CloseOrOpenAppealButton.Location = new System.Drawing.Point(483, 851);
        this.CloseOrOpenAppealButton.Name = "CloseOrOpenAppealButton";
        this.CloseOrOpenAppealButton.Size = new System.Drawing.Size(131, 26);
        this.CloseOrOpenAppealButton.TabIndex = 20;
        this.CloseOrOpenAppealButton.Text = "Закрыть обращение";
        this.CloseOrOpenAppealButton.UseVisualStyleBackColor = false;
        this.CloseOrOpenAppealButton.Click += new System.EventHandler(this.CloseAppealButton_Click);
        // 
        // SourceOfReceiptLabel
        // 
        this.SourceOfReceiptLabel.AutoSize = true;
        this.SourceOfReceiptLabel.Location = new System.Drawing.Point(6, 111);
        this.SourceOfReceiptLabel.Name = "SourceOfReceiptLabel";
        this.SourceOfReceiptLabel.Size = new System.Drawing.Size(125, 13);
        this.SourceOfReceiptLabel.TabIndex = 37;
        this.SourceOfReceiptLabel.Text = "Источник поступления:";
        // 
        // AppealStatusesHistoryGroupBox
        // 
        this.AppealStatusesHistoryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.AppealStatusesHistoryGroupBox.Controls.Add(this.StatusesDbcListView);
        this.AppealStatusesHistoryGroupBox.Location = new System.Drawing.Point(9, 753);
        this.AppealStatusesHistoryGroupBox.Name = "AppealStatusesHistoryGroupBox";
        this.AppealStatusesHistoryGroupBox.Size = new System.Drawing.Size(601, 94);
        this.AppealStatusesHistoryGroupBox.TabIndex = 17;
        this.AppealStatusesHistoryGroupBox.TabStop = false;
        this.AppealStatusesHistoryGroupBox.Text = "История статусов обращения";
        // 
        // StatusesDbcListView
        // 
        this.StatusesDbcListView.CanAddObjects = false;
        this.StatusesDbcListView.CanDeleteObjects = false;
        this.StatusesDbcListView.CanOpenObjects = false;
        this.StatusesDbcListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader4,
            this.columnHeader5});
        this.StatusesDbcListView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.StatusesDbcListView.FullRowSelect = true;
        this.StatusesDbcListView.GridLines = true;
        this.StatusesDbcListView.HeaderImages = null;
        this.StatusesDbcListView.HideSelection = false;
        this.StatusesDbcListView.Location = new System.Drawing.Point(3, 16);
        this.StatusesDbcListView.MultiSelect = false;
        this.StatusesDbcListView.Name = "StatusesDbcListView";
        this.StatusesDbcListView.OwnerDraw = true;
        this.StatusesDbcListView.SelectedObject = null;
        this.StatusesDbcListView.ShowItemToolTips = true;
        this.StatusesDbcListView.Size = new System.Drawing.Size(595, 75);
        this.StatusesDbcListView.StyleType = null;
        this.StatusesDbcListView.TabIndex = 38;
        this.StatusesDbcListView.UseCompatibleStateImageBehavior = false;
        this.StatusesDbcListView.View = System.Windows.Forms.View.Details;
        this.StatusesDbcListView.ViewFilter = null;
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "Дата и время";
        this.columnHeader1.Width = 112;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "Статус";
        this.columnHeader2.Width = 143;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = "Тех. специалист";
        this.columnHeader3.Width = 156;
        // 
        // columnHeader6
        // 
        this.columnHeader6.Text = "Сотрудник";
        // 
        // columnHeader4
        // 
        this.columnHeader4.Text = "Организация";
        this.columnHeader4.Width = 175;
        // 
        // columnHeader5
        // 
        this.columnHeader5.Text = "Результат обращения";
        // 
        // HowDbcComboBoxTbl
        // 
        this.HowDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.HowDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.HowDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.HowDbcComboBoxTbl.FormattingEnabled = true;
        this.HowDbcComboBoxTbl.Location = new System.Drawing.Point(119, 81);
        this.HowDbcComboBoxTbl.Name = "HowDbcComboBoxTbl";
        this.HowDbcComboBoxTbl.Size = new System.Drawing.Size(210, 21);
        this.HowDbcComboBoxTbl.TabIndex = 2;
        this.HowDbcComboBoxTbl.OnEdited += new System.EventHandler(this.HowDbcComboBoxTbl_OnEdited);
        // 
        // SendLabel
        // 
        this.SendLabel.AutoSize = true;
        this.SendLabel.Location = new System.Drawing.Point(6, 411);
        this.SendLabel.Name = "SendLabel";
        this.SendLabel.Size = new System.Drawing.Size(150, 13);
        this.SendLabel.TabIndex = 32;
        this.SendLabel.Text = "Передать на рассмотрение:";
        // 
        // DateCloseLabel
        // 
        this.DateCloseLabel.AutoSize = true;
        this.DateCloseLabel.Location = new System.Drawing.Point(6, 542);
        this.DateCloseLabel.Name = "DateCloseLabel";
        this.DateCloseLabel.Size = new System.Drawing.Size(88, 13);
        this.DateCloseLabel.TabIndex = 26;
        this.DateCloseLabel.Text = "Дата закрытия:";
        // 
        // ReceiptOrganizationLabel
        // 
        this.ReceiptOrganizationLabel.AutoSize = true;
        this.ReceiptOrganizationLabel.Location = new System.Drawing.Point(6, 137);
        this.ReceiptOrganizationLabel.Name = "ReceiptOrganizationLabel";
        this.ReceiptOrganizationLabel.Size = new System.Drawing.Size(144, 13);
        this.ReceiptOrganizationLabel.TabIndex = 54;
        this.ReceiptOrganizationLabel.Text = "Организация поступления:";
        // 
        // AcceptedMeasuresGroupBox
        // 
        this.AcceptedMeasuresGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.AcceptedMeasuresGroupBox.Controls.Add(this.ResultDbcTextBox);
        this.AcceptedMeasuresGroupBox.Location = new System.Drawing.Point(6, 631);
        this.AcceptedMeasuresGroupBox.Name = "AcceptedMeasuresGroupBox";
        this.AcceptedMeasuresGroupBox.Size = new System.Drawing.Size(601, 68);
        this.AcceptedMeasuresGroupBox.TabIndex = 16;
        this.AcceptedMeasuresGroupBox.TabStop = false;
        this.AcceptedMeasuresGroupBox.Text = "Принятые меры";
        // 
        // ResultDbcTextBox
        // 
        this.ResultDbcTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ResultDbcTextBox.Location = new System.Drawing.Point(3, 16);
        this.ResultDbcTextBox.Multiline = true;
        this.ResultDbcTextBox.Name = "ResultDbcTextBox";
        this.ResultDbcTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.ResultDbcTextBox.Size = new System.Drawing.Size(595, 49);
        this.ResultDbcTextBox.TabIndex = 0;
        // 
        // ThemeLabel
        // 
        this.ThemeLabel.AutoSize = true;
        this.ThemeLabel.Location = new System.Drawing.Point(6, 163);
        this.ThemeLabel.Name = "ThemeLabel";
        this.ThemeLabel.Size = new System.Drawing.Size(97, 13);
        this.ThemeLabel.TabIndex = 14;
        this.ThemeLabel.Text = "Тема обращения:";
        // 
        // SubmitForReviewdbcComboBoxTbl
        // 
        this.SubmitForReviewdbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.SubmitForReviewdbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.SubmitForReviewdbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.SubmitForReviewdbcComboBoxTbl.FormattingEnabled = true;
        this.SubmitForReviewdbcComboBoxTbl.Location = new System.Drawing.Point(241, 406);
        this.SubmitForReviewdbcComboBoxTbl.Name = "SubmitForReviewdbcComboBoxTbl";
        this.SubmitForReviewdbcComboBoxTbl.Size = new System.Drawing.Size(363, 21);
        this.SubmitForReviewdbcComboBoxTbl.TabIndex = 7;
        // 
        // Otv_tDbcComboBoxTbl
        // 
        this.Otv_tDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Otv_tDbcComboBoxTbl.BackColor = System.Drawing.SystemColors.Info;
        this.Otv_tDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.Otv_tDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Otv_tDbcComboBoxTbl.FormattingEnabled = true;
        this.Otv_tDbcComboBoxTbl.Location = new System.Drawing.Point(299, 432);
        this.Otv_tDbcComboBoxTbl.Name = "Otv_tDbcComboBoxTbl";
        this.Otv_tDbcComboBoxTbl.Size = new System.Drawing.Size(305, 21);
        this.Otv_tDbcComboBoxTbl.TabIndex = 8;
        // 
        // HowLabel
        // 
        this.HowLabel.AutoSize = true;
        this.HowLabel.Location = new System.Drawing.Point(6, 83);
        this.HowLabel.Name = "HowLabel";
        this.HowLabel.Size = new System.Drawing.Size(107, 13);
        this.HowLabel.TabIndex = 12;
        this.HowLabel.Text = "Способ обращения:";
        // 
        // WAYvcLibLinkBox
        // 
        this.WAYvcLibLinkBox.AllowDrop = true;
        this.WAYvcLibLinkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.WAYvcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.WAYvcLibLinkBox.EnteredText = "";
        this.WAYvcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.WAYvcLibLinkBox.Location = new System.Drawing.Point(156, 108);
        this.WAYvcLibLinkBox.Name = "WAYvcLibLinkBox";
        this.WAYvcLibLinkBox.Size = new System.Drawing.Size(448, 20);
        this.WAYvcLibLinkBox.TabIndex = 3;
        // 
        // Otv_tLabel
        // 
        this.Otv_tLabel.AutoSize = true;
        this.Otv_tLabel.Location = new System.Drawing.Point(6, 436);
        this.Otv_tLabel.Name = "Otv_tLabel";
        this.Otv_tLabel.Size = new System.Drawing.Size(287, 13);
        this.Otv_tLabel.TabIndex = 20;
        this.Otv_tLabel.Text = "Организация, ответственная за работу с обращением:";
        // 
        // ContentGroupBox
        // 
        this.ContentGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ContentGroupBox.Controls.Add(this.TextDbcTextBox);
        this.ContentGroupBox.Location = new System.Drawing.Point(6, 564);
        this.ContentGroupBox.Name = "ContentGroupBox";
        this.ContentGroupBox.Size = new System.Drawing.Size(601, 64);
        this.ContentGroupBox.TabIndex = 15;
        this.ContentGroupBox.TabStop = false;
        this.ContentGroupBox.Text = "Содержание";
        // 
        // TextDbcTextBox
        // 
        this.TextDbcTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TextDbcTextBox.Location = new System.Drawing.Point(3, 16);
        this.TextDbcTextBox.Multiline = true;
        this.TextDbcTextBox.Name = "TextDbcTextBox";
        this.TextDbcTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.TextDbcTextBox.Size = new System.Drawing.Size(595, 45);
        this.TextDbcTextBox.TabIndex = 0;
        // 
        // ThemeVCLibLinkBox
        // 
        this.ThemeVCLibLinkBox.AllowDrop = true;
        this.ThemeVCLibLinkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ThemeVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.ThemeVCLibLinkBox.EnteredText = "";
        this.ThemeVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ThemeVCLibLinkBox.Location = new System.Drawing.Point(156, 160);
        this.ThemeVCLibLinkBox.Name = "ThemeVCLibLinkBox";
        this.ThemeVCLibLinkBox.Size = new System.Drawing.Size(448, 20);
        this.ThemeVCLibLinkBox.TabIndex = 5;
        this.ThemeVCLibLinkBox.OnEdited += new System.EventHandler(this.ThemeVCLibLinkBox_OnEdited);
        // 
        // DateCloseDateBox
        // 
        this.DateCloseDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.DateCloseDateBox.EditTextInShortDateFromat = true;
        this.DateCloseDateBox.ForceReadOnly = true;
        this.DateCloseDateBox.Location = new System.Drawing.Point(241, 538);
        this.DateCloseDateBox.Name = "DateCloseDateBox";
        this.DateCloseDateBox.Size = new System.Drawing.Size(120, 20);
        this.DateCloseDateBox.TabIndex = 14;
        // 
        // DataPlanLabel
        // 
        this.DataPlanLabel.AutoSize = true;
        this.DataPlanLabel.Location = new System.Drawing.Point(6, 516);
        this.DataPlanLabel.Name = "DataPlanLabel";
        this.DataPlanLabel.Size = new System.Drawing.Size(201, 13);
        this.DataPlanLabel.TabIndex = 24;
        this.DataPlanLabel.Text = "Дата окончания срока рассмотрения:";
        // 
        // ComplaintGroupBox
        // 
        this.ComplaintGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.ComplaintGroupBox.Controls.Add(this.InitiatorDbcComboBoxTbl);
        this.ComplaintGroupBox.Controls.Add(this.Zh_dDbcComboBoxTbl);
        this.ComplaintGroupBox.Controls.Add(this.ReturningOrganizationLabel);
        this.ComplaintGroupBox.Controls.Add(this.Zh_dLabel);
        this.ComplaintGroupBox.Controls.Add(this.ReturningOrganizationDbcComboBoxTbl);
        this.ComplaintGroupBox.Controls.Add(this.SolutionDbcComboBoxTbl);
        this.ComplaintGroupBox.Controls.Add(this.SumReturnIszlNumBox);
        this.ComplaintGroupBox.Controls.Add(this.SolutionLabel);
        this.ComplaintGroupBox.Controls.Add(this.ReturnMoneyLabel);
        this.ComplaintGroupBox.Controls.Add(this.InitiatorLabel);
        this.ComplaintGroupBox.Controls.Add(this.DateReturnVcLibDateBox);
        this.ComplaintGroupBox.Controls.Add(this.MoneyReturnDateLabel);
        this.ComplaintGroupBox.Location = new System.Drawing.Point(6, 257);
        this.ComplaintGroupBox.Name = "ComplaintGroupBox";
        this.ComplaintGroupBox.Size = new System.Drawing.Size(607, 146);
        this.ComplaintGroupBox.TabIndex = 6;
        this.ComplaintGroupBox.TabStop = false;
        this.ComplaintGroupBox.Text = "Сведения о жалобе";
        // 
        // InitiatorDbcComboBoxTbl
        // 
        this.InitiatorDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.InitiatorDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.InitiatorDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.InitiatorDbcComboBoxTbl.FormattingEnabled = true;
        this.InitiatorDbcComboBoxTbl.Location = new System.Drawing.Point(232, 15);
        this.InitiatorDbcComboBoxTbl.Name = "InitiatorDbcComboBoxTbl";
        this.InitiatorDbcComboBoxTbl.Size = new System.Drawing.Size(369, 21);
        this.InitiatorDbcComboBoxTbl.TabIndex = 1;
        // 
        // Zh_dDbcComboBoxTbl
        // 
        this.Zh_dDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Zh_dDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.Zh_dDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Zh_dDbcComboBoxTbl.FormattingEnabled = true;
        this.Zh_dDbcComboBoxTbl.Location = new System.Drawing.Point(232, 41);
        this.Zh_dDbcComboBoxTbl.Name = "Zh_dDbcComboBoxTbl";
        this.Zh_dDbcComboBoxTbl.Size = new System.Drawing.Size(369, 21);
        this.Zh_dDbcComboBoxTbl.TabIndex = 2;
        // 
        // ReturningOrganizationLabel
        // 
        this.ReturningOrganizationLabel.AutoSize = true;
        this.ReturningOrganizationLabel.Location = new System.Drawing.Point(6, 119);
        this.ReturningOrganizationLabel.Name = "ReturningOrganizationLabel";
        this.ReturningOrganizationLabel.Size = new System.Drawing.Size(217, 13);
        this.ReturningOrganizationLabel.TabIndex = 67;
        this.ReturningOrganizationLabel.Text = "Организация, осуществляющая возврат:";
        // 
        // Zh_dLabel
        // 
        this.Zh_dLabel.AutoSize = true;
        this.Zh_dLabel.Location = new System.Drawing.Point(6, 43);
        this.Zh_dLabel.Name = "Zh_dLabel";
        this.Zh_dLabel.Size = new System.Drawing.Size(109, 13);
        this.Zh_dLabel.TabIndex = 18;
        this.Zh_dLabel.Text = "Сведения о жалобе:";
        // 
        // ReturningOrganizationDbcComboBoxTbl
        // 
        this.ReturningOrganizationDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.ReturningOrganizationDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ReturningOrganizationDbcComboBoxTbl.FormattingEnabled = true;
        this.ReturningOrganizationDbcComboBoxTbl.Location = new System.Drawing.Point(232, 117);
        this.ReturningOrganizationDbcComboBoxTbl.Name = "ReturningOrganizationDbcComboBoxTbl";
        this.ReturningOrganizationDbcComboBoxTbl.Size = new System.Drawing.Size(120, 21);
        this.ReturningOrganizationDbcComboBoxTbl.TabIndex = 6;
        // 
        // SolutionDbcComboBoxTbl
        // 
        this.SolutionDbcComboBoxTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.SolutionDbcComboBoxTbl.AttributeMode = PriteTra.UI.ComboBoxAttributeMode.Default;
        this.SolutionDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.SolutionDbcComboBoxTbl.FormattingEnabled = true;
        this.SolutionDbcComboBoxTbl.Location = new System.Drawing.Point(232, 67);
        this.SolutionDbcComboBoxTbl.Name = "SolutionDbcComboBoxTbl";
        this.SolutionDbcComboBoxTbl.Size = new System.Drawing.Size(369, 21);
        this.SolutionDbcComboBoxTbl.TabIndex = 3;
        // 
        // SumReturnIszlNumBox
        // 
        this.SumReturnIszlNumBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.SumReturnIszlNumBox.Location = new System.Drawing.Point(470, 91);
        this.SumReturnIszlNumBox.MaxValue = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.SumReturnIszlNumBox.MinValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.SumReturnIszlNumBox.Name = "SumReturnIszlNumBox";
        this.SumReturnIszlNumBox.Size = new System.Drawing.Size(131, 20);
        this.SumReturnIszlNumBox.TabIndex = 5;
        // 
        // SolutionLabel
        // 
        this.SolutionLabel.AutoSize = true;
        this.SolutionLabel.Location = new System.Drawing.Point(6, 69);
        this.SolutionLabel.Name = "SolutionLabel";
        this.SolutionLabel.Size = new System.Drawing.Size(55, 13);
        this.SolutionLabel.TabIndex = 56;
        this.SolutionLabel.Text = "Решение:";
        // 
        // ReturnMoneyLabel
        // 
        this.ReturnMoneyLabel.AutoSize = true;
        this.ReturnMoneyLabel.Location = new System.Drawing.Point(370, 94);
        this.ReturnMoneyLabel.Name = "ReturnMoneyLabel";
        this.ReturnMoneyLabel.Size = new System.Drawing.Size(94, 13);
        this.ReturnMoneyLabel.TabIndex = 64;
        this.ReturnMoneyLabel.Text = "Сумма возврата:";
        // 
        // InitiatorLabel
        // 
        this.InitiatorLabel.AutoSize = true;
        this.InitiatorLabel.Location = new System.Drawing.Point(6, 21);
        this.InitiatorLabel.Name = "InitiatorLabel";
        this.InitiatorLabel.Size = new System.Drawing.Size(211, 13);
        this.InitiatorLabel.TabIndex = 60;
        this.InitiatorLabel.Text = "Инициатор судебного разбирательства:";
        // 
        // DateReturnVcLibDateBox
        // 
        this.DateReturnVcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.DateReturnVcLibDateBox.EditTextInShortDateFromat = true;
        this.DateReturnVcLibDateBox.Location = new System.Drawing.Point(232, 92);
        this.DateReturnVcLibDateBox.Name = "DateReturnVcLibDateBox";
        this.DateReturnVcLibDateBox.Size = new System.Drawing.Size(120, 20);
        this.DateReturnVcLibDateBox.TabIndex = 4;
        // 
        // MoneyReturnDateLabel
        // 
        this.MoneyReturnDateLabel.AutoSize = true;
        this.MoneyReturnDateLabel.Location = new System.Drawing.Point(6, 94);
        this.MoneyReturnDateLabel.Name = "MoneyReturnDateLabel";
        this.MoneyReturnDateLabel.Size = new System.Drawing.Size(184, 13);
        this.MoneyReturnDateLabel.TabIndex = 63;
        this.MoneyReturnDateLabel.Text = "Дата возврата денежных средств:";
        // 
        // DataPlan2DateBox
        // 
        this.DataPlan2DateBox.CustomFormat = "dd.MM.yyyy HH:mm";
        this.DataPlan2DateBox.ForceReadOnly = true;
        this.DataPlan2DateBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.DataPlan2DateBox.Location = new System.Drawing.Point(367, 512);
        this.DataPlan2DateBox.Name = "DataPlan2DateBox";
        this.DataPlan2DateBox.Size = new System.Drawing.Size(120, 20);
        this.DataPlan2DateBox.TabIndex = 66;
        this.DataPlan2DateBox.Visible = false;
        // 
        // ClearButton
        // 
        this.ClearButton.Location = new System.Drawing.Point(5, 893);
        this.ClearButton.Name = "ClearButton";
        this.ClearButton.Size = new System.Drawing.Size(131, 26);
        this.ClearButton.TabIndex = 1;
        this.ClearButton.Text = "Очистить форму";
        this.ClearButton.UseVisualStyleBackColor = true;
        // 
        // timer1
        // 
        this.timer1.Interval = 1000;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // AppealToCallCenterForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.AutoScroll = true;
        this.Controls.Add(this.ClearButton);
        this.Controls.Add(this.splitContainer1);
        this.FetchMode = PriteTra.UI.FetchMode.Default;
        this.MinimumSize = new System.Drawing.Size(1119, 925);
        this.Name = "AppealToCallCenterForm";
        this.Size = new System.Drawing.Size(1119, 925);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.PersonalDataGroupBox.ResumeLayout(false);
        this.PersonalDataGroupBox.PerformLayout();
        this.GroupBoxIN.ResumeLayout(false);
        this.GroupBoxIN.PerformLayout();
        this.PersonalityDocumentINGroupBox.ResumeLayout(false);
        this.PersonalityDocumentINGroupBox.PerformLayout();
        this.GroupBoxZ.ResumeLayout(false);
        this.GroupBoxZ.PerformLayout();
        this.ContactsGroupBox.ResumeLayout(false);
        this.ContactsGroupBox.PerformLayout();
        this.PersonalityDocumentZGroupBox.ResumeLayout(false);
        this.PersonalityDocumentZGroupBox.PerformLayout();
        this.AttachedDocumentsGroupBox.ResumeLayout(false);
        this.AttachedDocumentsGroupBox.PerformLayout();
        this.AdminCommentsGroupBox.ResumeLayout(false);
        this.AdminCommentsGroupBox.PerformLayout();
        this.splitContainer2.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
        this.splitContainer2.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.WritingGroupBox.ResumeLayout(false);
        this.WritingGroupBox.PerformLayout();
        this.AppealStatusesHistoryGroupBox.ResumeLayout(false);
        this.AcceptedMeasuresGroupBox.ResumeLayout(false);
        this.AcceptedMeasuresGroupBox.PerformLayout();
        this.ContentGroupBox.ResumeLayout(false);
        this.ContentGroupBox.PerformLayout();
        this.ComplaintGroupBox.ResumeLayout(false);
        this.ComplaintGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }
}
