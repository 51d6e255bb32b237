namespace ISZL.Client
{
    partial class HospitalizationForm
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PolicyFormLabel = new System.Windows.Forms.Label();
            this.PolisSerialLabel = new System.Windows.Forms.Label();
            this.FirstNameLabel = new System.Windows.Forms.Label();
            this.LastNameLabel = new System.Windows.Forms.Label();
            this.FatherNameLabel = new System.Windows.Forms.Label();
            this.SexLabel = new System.Windows.Forms.Label();
            this.BirthdayLabel = new System.Windows.Forms.Label();
            this.PrepareMkbCodeLabel = new System.Windows.Forms.Label();
            this.StructureBedLabel = new System.Windows.Forms.Label();
            this.ActualDdateHospitalizationLabel = new System.Windows.Forms.Label();
            this.MedCardNumberLabel = new System.Windows.Forms.Label();
            this.DivisionLabel = new System.Windows.Forms.Label();
            this.F002SmoLabel = new System.Windows.Forms.Label();
            this.PolisSerialDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PolisNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FirstNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.LastNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FatherNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.BirthdayVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.ActualDdateHospitalizationVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DivisionVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.F002SmoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AddMotionLinkLabel = new System.Windows.Forms.LinkLabel();
            this.DelMotionLinkLabel = new System.Windows.Forms.LinkLabel();
            this.MkbLinkBox = new PriteTra.UI.MKBCodeLinkBox();
            this.NonresidentDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.MedCardNumberTextBox = new PriteTra.UI.DbcTextBox();
            this.specialButton1 = new PriteTra.UI.GlassButton();
            this.ActualTimeHospitalizationVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.ReferralButton = new PriteTra.UI.GlassButton();
            this.V020LibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SexVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.PolicyFormVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.HospTabControl = new System.Windows.Forms.TabControl();
            this.HospitalizationTabPage = new System.Windows.Forms.TabPage();
            this.V020TextBox = new PriteTra.UI.DbcTextBox();
            this.V002ProfileTextBox = new PriteTra.UI.DbcTextBox();
            this.uslOkLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.uskOkLabel = new System.Windows.Forms.Label();
            this.V002ProfileLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.branchDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.divisionDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.V002ProfileLabel = new System.Windows.Forms.Label();
            this.recomButton = new PriteTra.UI.GlassButton();
            this.DiagnosisTextBox = new PriteTra.UI.DbcTextBox();
            this.HospitalizationTypevcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.BranchVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.hospitalMOvcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.HospitalMOlabel = new System.Windows.Forms.Label();
            this.BranchLabel = new System.Windows.Forms.Label();
            this.VMPTabPage = new System.Windows.Forms.TabPage();
            this.VmpDateVcLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.VmpNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.MetodVmpVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.label5 = new System.Windows.Forms.Label();
            this.VidVmpVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CancelButton = new System.Windows.Forms.Button();
            this.insuredLinkLabel = new System.Windows.Forms.LinkLabel();
            this.representativeToggle = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.MotionListView = new PriteTra.UI.VCLibListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.divisionColumn = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.HospTabControl.SuspendLayout();
            this.HospitalizationTabPage.SuspendLayout();
            this.VMPTabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PolicyFormLabel
            // 
            this.PolicyFormLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PolicyFormLabel.AutoSize = true;
            this.PolicyFormLabel.Location = new System.Drawing.Point(315, 42);
            this.PolicyFormLabel.Name = "PolicyFormLabel";
            this.PolicyFormLabel.Size = new System.Drawing.Size(76, 15);
            this.PolicyFormLabel.TabIndex = 14;
            this.PolicyFormLabel.Text = "Вид полиса:";
            // 
            // PolisSerialLabel
            // 
            this.PolisSerialLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PolisSerialLabel.AutoSize = true;
            this.PolisSerialLabel.Location = new System.Drawing.Point(315, 68);
            this.PolisSerialLabel.Name = "PolisSerialLabel";
            this.PolisSerialLabel.Size = new System.Drawing.Size(86, 15);
            this.PolisSerialLabel.TabIndex = 2;
            this.PolisSerialLabel.Text = "Серия/номер:";
            // 
            // FirstNameLabel
            // 
            this.FirstNameLabel.AutoSize = true;
            this.FirstNameLabel.Location = new System.Drawing.Point(6, 42);
            this.FirstNameLabel.Name = "FirstNameLabel";
            this.FirstNameLabel.Size = new System.Drawing.Size(35, 15);
            this.FirstNameLabel.TabIndex = 6;
            this.FirstNameLabel.Text = "Имя:";
            // 
            // LastNameLabel
            // 
            this.LastNameLabel.AutoSize = true;
            this.LastNameLabel.Location = new System.Drawing.Point(6, 16);
            this.LastNameLabel.Name = "LastNameLabel";
            this.LastNameLabel.Size = new System.Drawing.Size(65, 15);
            this.LastNameLabel.TabIndex = 0;
            this.LastNameLabel.Text = "Фамилия:";
            // 
            // FatherNameLabel
            // 
            this.FatherNameLabel.AutoSize = true;
            this.FatherNameLabel.Location = new System.Drawing.Point(6, 68);
            this.FatherNameLabel.Name = "FatherNameLabel";
            this.FatherNameLabel.Size = new System.Drawing.Size(66, 15);
            this.FatherNameLabel.TabIndex = 12;
            this.FatherNameLabel.Text = "Отчество:";
            // 
            // SexLabel
            // 
            this.SexLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.SexLabel.AutoSize = true;
            this.SexLabel.Location = new System.Drawing.Point(514, 16);
            this.SexLabel.Name = "SexLabel";
            this.SexLabel.Size = new System.Drawing.Size(33, 15);
            this.SexLabel.TabIndex = 10;
            this.SexLabel.Text = "Пол:";
            // 
            // BirthdayLabel
            // 
            this.BirthdayLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BirthdayLabel.AutoSize = true;
            this.BirthdayLabel.Location = new System.Drawing.Point(315, 16);
            this.BirthdayLabel.Name = "BirthdayLabel";
            this.BirthdayLabel.Size = new System.Drawing.Size(101, 15);
            this.BirthdayLabel.TabIndex = 8;
            this.BirthdayLabel.Text = "Дата рождения:";
            // 
            // PrepareMkbCodeLabel
            // 
            this.PrepareMkbCodeLabel.AutoSize = true;
            this.PrepareMkbCodeLabel.Location = new System.Drawing.Point(10, 168);
            this.PrepareMkbCodeLabel.Name = "PrepareMkbCodeLabel";
            this.PrepareMkbCodeLabel.Size = new System.Drawing.Size(135, 15);
            this.PrepareMkbCodeLabel.TabIndex = 19;
            this.PrepareMkbCodeLabel.Text = "Диагноз прием.покоя:";
            // 
            // StructureBedLabel
            // 
            this.StructureBedLabel.AutoSize = true;
            this.StructureBedLabel.Location = new System.Drawing.Point(10, 90);
            this.StructureBedLabel.Name = "StructureBedLabel";
            this.StructureBedLabel.Size = new System.Drawing.Size(101, 15);
            this.StructureBedLabel.TabIndex = 2;
            this.StructureBedLabel.Text = "Профиль койки:";
            // 
            // ActualDdateHospitalizationLabel
            // 
            this.ActualDdateHospitalizationLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ActualDdateHospitalizationLabel.AutoSize = true;
            this.ActualDdateHospitalizationLabel.Location = new System.Drawing.Point(288, 11);
            this.ActualDdateHospitalizationLabel.Name = "ActualDdateHospitalizationLabel";
            this.ActualDdateHospitalizationLabel.Size = new System.Drawing.Size(177, 15);
            this.ActualDdateHospitalizationLabel.TabIndex = 6;
            this.ActualDdateHospitalizationLabel.Text = "Дата/время госпитализации:";
            // 
            // MedCardNumberLabel
            // 
            this.MedCardNumberLabel.AutoSize = true;
            this.MedCardNumberLabel.Location = new System.Drawing.Point(10, 142);
            this.MedCardNumberLabel.Name = "MedCardNumberLabel";
            this.MedCardNumberLabel.Size = new System.Drawing.Size(145, 15);
            this.MedCardNumberLabel.TabIndex = 12;
            this.MedCardNumberLabel.Text = "Номер карты больного:";
            // 
            // DivisionLabel
            // 
            this.DivisionLabel.AutoSize = true;
            this.DivisionLabel.Location = new System.Drawing.Point(10, 65);
            this.DivisionLabel.Name = "DivisionLabel";
            this.DivisionLabel.Size = new System.Drawing.Size(75, 15);
            this.DivisionLabel.TabIndex = 4;
            this.DivisionLabel.Text = "Отделение:";
            // 
            // F002SmoLabel
            // 
            this.F002SmoLabel.AutoSize = true;
            this.F002SmoLabel.Location = new System.Drawing.Point(6, 94);
            this.F002SmoLabel.Name = "F002SmoLabel";
            this.F002SmoLabel.Size = new System.Drawing.Size(96, 15);
            this.F002SmoLabel.TabIndex = 16;
            this.F002SmoLabel.Text = "Страховая МО:";
            // 
            // PolisSerialDbcTextBox
            // 
            this.PolisSerialDbcTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PolisSerialDbcTextBox.Location = new System.Drawing.Point(410, 65);
            this.PolisSerialDbcTextBox.Name = "PolisSerialDbcTextBox";
            this.PolisSerialDbcTextBox.Size = new System.Drawing.Size(98, 20);
            this.PolisSerialDbcTextBox.TabIndex = 6;
            // 
            // PolisNumberDbcTextBox
            // 
            this.PolisNumberDbcTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PolisNumberDbcTextBox.Location = new System.Drawing.Point(518, 65);
            this.PolisNumberDbcTextBox.Name = "PolisNumberDbcTextBox";
            this.PolisNumberDbcTextBox.Size = new System.Drawing.Size(150, 20);
            this.PolisNumberDbcTextBox.TabIndex = 7;
            // 
            // FirstNameDbcTextBox
            // 
            this.FirstNameDbcTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FirstNameDbcTextBox.Location = new System.Drawing.Point(95, 39);
            this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
            this.FirstNameDbcTextBox.Size = new System.Drawing.Size(214, 20);
            this.FirstNameDbcTextBox.TabIndex = 1;
            // 
            // LastNameDbcTextBox
            // 
            this.LastNameDbcTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LastNameDbcTextBox.Location = new System.Drawing.Point(95, 13);
            this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
            this.LastNameDbcTextBox.Size = new System.Drawing.Size(214, 20);
            this.LastNameDbcTextBox.TabIndex = 0;
            // 
            // FatherNameDbcTextBox
            // 
            this.FatherNameDbcTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FatherNameDbcTextBox.Location = new System.Drawing.Point(95, 65);
            this.FatherNameDbcTextBox.Name = "FatherNameDbcTextBox";
            this.FatherNameDbcTextBox.Size = new System.Drawing.Size(214, 20);
            this.FatherNameDbcTextBox.TabIndex = 2;
            // 
            // BirthdayVCLibDateBox
            // 
            this.BirthdayVCLibDateBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BirthdayVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BirthdayVCLibDateBox.EditTextInShortDateFromat = true;
            this.BirthdayVCLibDateBox.Location = new System.Drawing.Point(410, 13);
            this.BirthdayVCLibDateBox.Name = "BirthdayVCLibDateBox";
            this.BirthdayVCLibDateBox.Size = new System.Drawing.Size(98, 20);
            this.BirthdayVCLibDateBox.TabIndex = 3;
            // 
            // ActualDdateHospitalizationVCLibDateBox
            // 
            this.ActualDdateHospitalizationVCLibDateBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ActualDdateHospitalizationVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ActualDdateHospitalizationVCLibDateBox.EditTextInShortDateFromat = true;
            this.ActualDdateHospitalizationVCLibDateBox.Location = new System.Drawing.Point(452, 10);
            this.ActualDdateHospitalizationVCLibDateBox.Name = "ActualDdateHospitalizationVCLibDateBox";
            this.ActualDdateHospitalizationVCLibDateBox.Size = new System.Drawing.Size(143, 20);
            this.ActualDdateHospitalizationVCLibDateBox.TabIndex = 1;
            this.ActualDdateHospitalizationVCLibDateBox.OnEdited += new System.EventHandler(this.ActualDdateHospitalizationVCLibDateBox_OnEdited);
            // 
            // DivisionVCLibLinkBox
            // 
            this.DivisionVCLibLinkBox.AllowDrop = true;
            this.DivisionVCLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DivisionVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DivisionVCLibLinkBox.EnteredText = "";
            this.DivisionVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.DivisionVCLibLinkBox.Location = new System.Drawing.Point(279, 62);
            this.DivisionVCLibLinkBox.Name = "DivisionVCLibLinkBox";
            this.DivisionVCLibLinkBox.Size = new System.Drawing.Size(381, 20);
            this.DivisionVCLibLinkBox.TabIndex = 3;
            this.DivisionVCLibLinkBox.OnEdited += new System.EventHandler(this.DivisionVCLibLinkBox_OnEdited);
            this.DivisionVCLibLinkBox.OnSelecting += new System.EventHandler(this.DivisionLinkBox_OnSelecting);
            // 
            // F002SmoVCLibLinkBox
            // 
            this.F002SmoVCLibLinkBox.AllowDrop = true;
            this.F002SmoVCLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.F002SmoVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.F002SmoVCLibLinkBox.EnteredText = "";
            this.F002SmoVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.F002SmoVCLibLinkBox.Location = new System.Drawing.Point(95, 91);
            this.F002SmoVCLibLinkBox.Name = "F002SmoVCLibLinkBox";
            this.F002SmoVCLibLinkBox.Size = new System.Drawing.Size(413, 20);
            this.F002SmoVCLibLinkBox.TabIndex = 8;
            this.F002SmoVCLibLinkBox.OnEdited += new System.EventHandler(this.F002SmoVCLibLinkBox_OnEdited);
            this.F002SmoVCLibLinkBox.OnSelecting += new System.EventHandler(this.F002SmoVCLibLinkBox_OnSelecting);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Вид госпитализации:";
            // 
            // AddMotionLinkLabel
            // 
            this.AddMotionLinkLabel.AutoSize = true;
            this.AddMotionLinkLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.AddMotionLinkLabel.Location = new System.Drawing.Point(547, 0);
            this.AddMotionLinkLabel.Name = "AddMotionLinkLabel";
            this.AddMotionLinkLabel.Size = new System.Drawing.Size(65, 15);
            this.AddMotionLinkLabel.TabIndex = 0;
            this.AddMotionLinkLabel.TabStop = true;
            this.AddMotionLinkLabel.Text = "Добавить";
            this.AddMotionLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DelMotionLinkLabel
            // 
            this.DelMotionLinkLabel.AutoSize = true;
            this.DelMotionLinkLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.DelMotionLinkLabel.Location = new System.Drawing.Point(612, 0);
            this.DelMotionLinkLabel.Name = "DelMotionLinkLabel";
            this.DelMotionLinkLabel.Size = new System.Drawing.Size(57, 15);
            this.DelMotionLinkLabel.TabIndex = 1;
            this.DelMotionLinkLabel.TabStop = true;
            this.DelMotionLinkLabel.Text = "Удалить";
            this.DelMotionLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MkbLinkBox
            // 
            this.MkbLinkBox.AllowDrop = true;
            this.MkbLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MkbLinkBox.EnteredText = "";
            this.MkbLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.MkbLinkBox.Location = new System.Drawing.Point(134, 165);
            this.MkbLinkBox.Name = "MkbLinkBox";
            this.MkbLinkBox.Size = new System.Drawing.Size(139, 20);
            this.MkbLinkBox.TabIndex = 8;
            this.MkbLinkBox.OnEdited += new System.EventHandler(this.MkbLinkBox_OnEdited);
            // 
            // NonresidentDbcCheckBox
            // 
            this.NonresidentDbcCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.NonresidentDbcCheckBox.AutoSize = true;
            this.NonresidentDbcCheckBox.Location = new System.Drawing.Point(505, 93);
            this.NonresidentDbcCheckBox.Name = "NonresidentDbcCheckBox";
            this.NonresidentDbcCheckBox.Size = new System.Drawing.Size(106, 19);
            this.NonresidentDbcCheckBox.TabIndex = 9;
            this.NonresidentDbcCheckBox.Text = "Иногородний";
            this.NonresidentDbcCheckBox.UseVisualStyleBackColor = true;
            this.NonresidentDbcCheckBox.CheckedChanged += new System.EventHandler(this.NonresidentDbcCheckBox_CheckedChanged);
            // 
            // MedCardNumberTextBox
            // 
            this.MedCardNumberTextBox.Location = new System.Drawing.Point(134, 139);
            this.MedCardNumberTextBox.Name = "MedCardNumberTextBox";
            this.MedCardNumberTextBox.Size = new System.Drawing.Size(139, 20);
            this.MedCardNumberTextBox.TabIndex = 6;
            this.MedCardNumberTextBox.OnEdited += new System.EventHandler(this.MedCardNumberTextBox_OnEdited);
            // 
            // specialButton1
            // 
            this.specialButton1.BackColor = System.Drawing.Color.Transparent;
            this.specialButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.specialButton1.ForeColor = System.Drawing.Color.Black;
            this.specialButton1.GlowColor = System.Drawing.Color.Teal;
            this.specialButton1.Location = new System.Drawing.Point(279, 140);
            this.specialButton1.Name = "specialButton1";
            this.specialButton1.Size = new System.Drawing.Size(105, 20);
            this.specialButton1.TabIndex = 7;
            this.specialButton1.Text = "Получить номер";
            this.specialButton1.Click += new System.EventHandler(this.specialButton1_Click);
            // 
            // ActualTimeHospitalizationVCLibDateBox
            // 
            this.ActualTimeHospitalizationVCLibDateBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ActualTimeHospitalizationVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ActualTimeHospitalizationVCLibDateBox.ButtonVisible = false;
            this.ActualTimeHospitalizationVCLibDateBox.DateTimeFormat = "HH:mm";
            this.ActualTimeHospitalizationVCLibDateBox.EditTextInShortDateFromat = true;
            this.ActualTimeHospitalizationVCLibDateBox.InputDateFormat = default(PriteTra.UI.VCLibDateBox.InputFormat);
            this.ActualTimeHospitalizationVCLibDateBox.Location = new System.Drawing.Point(601, 10);
            this.ActualTimeHospitalizationVCLibDateBox.Name = "ActualTimeHospitalizationVCLibDateBox";
            this.ActualTimeHospitalizationVCLibDateBox.Size = new System.Drawing.Size(59, 20);
            this.ActualTimeHospitalizationVCLibDateBox.TabIndex = 2;
            // 
            // ReferralButton
            // 
            this.ReferralButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ReferralButton.BackColor = System.Drawing.Color.Transparent;
            this.ReferralButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ReferralButton.ForeColor = System.Drawing.Color.Black;
            this.ReferralButton.GlowColor = System.Drawing.Color.Teal;
            this.ReferralButton.Location = new System.Drawing.Point(556, 85);
            this.ReferralButton.Name = "ReferralButton";
            this.ReferralButton.Size = new System.Drawing.Size(105, 21);
            this.ReferralButton.TabIndex = 5;
            this.ReferralButton.Text = "Направление";
            this.ReferralButton.Visible = false;
            this.ReferralButton.Click += new System.EventHandler(this.ReferralButton_Click);
            // 
            // V020LibLinkBox
            // 
            this.V020LibLinkBox.AllowDrop = true;
            this.V020LibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.V020LibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.V020LibLinkBox.EnteredText = "";
            this.V020LibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.V020LibLinkBox.Location = new System.Drawing.Point(205, 88);
            this.V020LibLinkBox.Name = "V020LibLinkBox";
            this.V020LibLinkBox.Size = new System.Drawing.Size(335, 20);
            this.V020LibLinkBox.TabIndex = 4;
            this.V020LibLinkBox.OnEdited += new System.EventHandler(this.V020LibLinkBox_OnEdited);
            this.V020LibLinkBox.OnSelecting += new System.EventHandler(this.V020LibLinkBox_OnSelecting);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.SexVcLibLinkBox);
            this.groupBox2.Controls.Add(this.PolicyFormVcLibLinkBox);
            this.groupBox2.Controls.Add(this.LastNameLabel);
            this.groupBox2.Controls.Add(this.LastNameDbcTextBox);
            this.groupBox2.Controls.Add(this.FirstNameDbcTextBox);
            this.groupBox2.Controls.Add(this.FatherNameDbcTextBox);
            this.groupBox2.Controls.Add(this.FirstNameLabel);
            this.groupBox2.Controls.Add(this.NonresidentDbcCheckBox);
            this.groupBox2.Controls.Add(this.FatherNameLabel);
            this.groupBox2.Controls.Add(this.SexLabel);
            this.groupBox2.Controls.Add(this.BirthdayLabel);
            this.groupBox2.Controls.Add(this.BirthdayVCLibDateBox);
            this.groupBox2.Controls.Add(this.PolisSerialLabel);
            this.groupBox2.Controls.Add(this.PolicyFormLabel);
            this.groupBox2.Controls.Add(this.PolisSerialDbcTextBox);
            this.groupBox2.Controls.Add(this.F002SmoLabel);
            this.groupBox2.Controls.Add(this.F002SmoVCLibLinkBox);
            this.groupBox2.Controls.Add(this.PolisNumberDbcTextBox);
            this.groupBox2.Location = new System.Drawing.Point(7, 33);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(674, 120);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // SexVcLibLinkBox
            // 
            this.SexVcLibLinkBox.AllowDrop = true;
            this.SexVcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.SexVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SexVcLibLinkBox.EnteredText = "";
            this.SexVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.SexVcLibLinkBox.Location = new System.Drawing.Point(559, 13);
            this.SexVcLibLinkBox.Name = "SexVcLibLinkBox";
            this.SexVcLibLinkBox.Size = new System.Drawing.Size(109, 21);
            this.SexVcLibLinkBox.TabIndex = 4;
            this.SexVcLibLinkBox.OnEdited += new System.EventHandler(this.SexVcLibLinkBox_OnEdited);
            // 
            // PolicyFormVcLibLinkBox
            // 
            this.PolicyFormVcLibLinkBox.AllowDrop = true;
            this.PolicyFormVcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PolicyFormVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PolicyFormVcLibLinkBox.EnteredText = "";
            this.PolicyFormVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.PolicyFormVcLibLinkBox.Location = new System.Drawing.Point(410, 39);
            this.PolicyFormVcLibLinkBox.Name = "PolicyFormVcLibLinkBox";
            this.PolicyFormVcLibLinkBox.Size = new System.Drawing.Size(258, 21);
            this.PolicyFormVcLibLinkBox.TabIndex = 5;
            this.PolicyFormVcLibLinkBox.OnEdited += new System.EventHandler(this.PolicyFormVcLibLinkBox_OnEdited);
            // 
            // HospTabControl
            // 
            this.HospTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.HospTabControl.Controls.Add(this.HospitalizationTabPage);
            this.HospTabControl.Controls.Add(this.VMPTabPage);
            this.HospTabControl.Location = new System.Drawing.Point(7, 159);
            this.HospTabControl.Name = "HospTabControl";
            this.HospTabControl.SelectedIndex = 0;
            this.HospTabControl.Size = new System.Drawing.Size(674, 266);
            this.HospTabControl.TabIndex = 1;
            // 
            // HospitalizationTabPage
            // 
            this.HospitalizationTabPage.Controls.Add(this.V020TextBox);
            this.HospitalizationTabPage.Controls.Add(this.V002ProfileTextBox);
            this.HospitalizationTabPage.Controls.Add(this.uslOkLinkBox);
            this.HospitalizationTabPage.Controls.Add(this.uskOkLabel);
            this.HospitalizationTabPage.Controls.Add(this.V002ProfileLinkBox);
            this.HospitalizationTabPage.Controls.Add(this.branchDbcTextBox);
            this.HospitalizationTabPage.Controls.Add(this.divisionDbcTextBox);
            this.HospitalizationTabPage.Controls.Add(this.V002ProfileLabel);
            this.HospitalizationTabPage.Controls.Add(this.recomButton);
            this.HospitalizationTabPage.Controls.Add(this.DiagnosisTextBox);
            this.HospitalizationTabPage.Controls.Add(this.HospitalizationTypevcLibLinkBox);
            this.HospitalizationTabPage.Controls.Add(this.MkbLinkBox);
            this.HospitalizationTabPage.Controls.Add(this.PrepareMkbCodeLabel);
            this.HospitalizationTabPage.Controls.Add(this.V020LibLinkBox);
            this.HospitalizationTabPage.Controls.Add(this.MedCardNumberTextBox);
            this.HospitalizationTabPage.Controls.Add(this.StructureBedLabel);
            this.HospitalizationTabPage.Controls.Add(this.specialButton1);
            this.HospitalizationTabPage.Controls.Add(this.ReferralButton);
            this.HospitalizationTabPage.Controls.Add(this.BranchVcLibLinkBox);
            this.HospitalizationTabPage.Controls.Add(this.hospitalMOvcLibLinkBox);
            this.HospitalizationTabPage.Controls.Add(this.DivisionVCLibLinkBox);
            this.HospitalizationTabPage.Controls.Add(this.HospitalMOlabel);
            this.HospitalizationTabPage.Controls.Add(this.BranchLabel);
            this.HospitalizationTabPage.Controls.Add(this.DivisionLabel);
            this.HospitalizationTabPage.Controls.Add(this.MedCardNumberLabel);
            this.HospitalizationTabPage.Controls.Add(this.ActualTimeHospitalizationVCLibDateBox);
            this.HospitalizationTabPage.Controls.Add(this.ActualDdateHospitalizationLabel);
            this.HospitalizationTabPage.Controls.Add(this.label1);
            this.HospitalizationTabPage.Controls.Add(this.ActualDdateHospitalizationVCLibDateBox);
            this.HospitalizationTabPage.Location = new System.Drawing.Point(4, 22);
            this.HospitalizationTabPage.Name = "HospitalizationTabPage";
            this.HospitalizationTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.HospitalizationTabPage.Size = new System.Drawing.Size(666, 240);
            this.HospitalizationTabPage.TabIndex = 0;
            this.HospitalizationTabPage.Text = "Информация о госпитализации";
            this.HospitalizationTabPage.UseVisualStyleBackColor = true;
            // 
            // V020TextBox
            // 
            this.V020TextBox.ForceReadOnly = true;
            this.V020TextBox.Location = new System.Drawing.Point(134, 88);
            this.V020TextBox.Name = "V020TextBox";
            this.V020TextBox.Size = new System.Drawing.Size(65, 20);
            this.V020TextBox.TabIndex = 27;
            // 
            // V002ProfileTextBox
            // 
            this.V002ProfileTextBox.ForceReadOnly = true;
            this.V002ProfileTextBox.Location = new System.Drawing.Point(134, 112);
            this.V002ProfileTextBox.Name = "V002ProfileTextBox";
            this.V002ProfileTextBox.Size = new System.Drawing.Size(65, 20);
            this.V002ProfileTextBox.TabIndex = 26;
            // 
            // uslOkLinkBox
            // 
            this.uslOkLinkBox.AllowDrop = true;
            this.uslOkLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uslOkLinkBox.EnteredText = "";
            this.uslOkLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.uslOkLinkBox.ForceReadOnly = true;
            this.uslOkLinkBox.Location = new System.Drawing.Point(134, 191);
            this.uslOkLinkBox.Name = "uslOkLinkBox";
            this.uslOkLinkBox.Size = new System.Drawing.Size(139, 20);
            this.uslOkLinkBox.TabIndex = 23;
            // 
            // uskOkLabel
            // 
            this.uskOkLabel.AutoSize = true;
            this.uskOkLabel.Location = new System.Drawing.Point(10, 193);
            this.uskOkLabel.Name = "uskOkLabel";
            this.uskOkLabel.Size = new System.Drawing.Size(137, 15);
            this.uskOkLabel.TabIndex = 22;
            this.uskOkLabel.Text = "Условие мед. помощи:";
            // 
            // V002ProfileLinkBox
            // 
            this.V002ProfileLinkBox.AllowDrop = true;
            this.V002ProfileLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.V002ProfileLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.V002ProfileLinkBox.EnteredText = "";
            this.V002ProfileLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.V002ProfileLinkBox.Location = new System.Drawing.Point(205, 113);
            this.V002ProfileLinkBox.Name = "V002ProfileLinkBox";
            this.V002ProfileLinkBox.Size = new System.Drawing.Size(455, 18);
            this.V002ProfileLinkBox.TabIndex = 25;
            this.V002ProfileLinkBox.OnEdited += new System.EventHandler(this.V002ProfileLinkBox_OnEdited);
            // 
            // branchDbcTextBox
            // 
            this.branchDbcTextBox.ForceReadOnly = true;
            this.branchDbcTextBox.Location = new System.Drawing.Point(134, 37);
            this.branchDbcTextBox.Name = "branchDbcTextBox";
            this.branchDbcTextBox.Size = new System.Drawing.Size(139, 20);
            this.branchDbcTextBox.TabIndex = 21;
            // 
            // divisionDbcTextBox
            // 
            this.divisionDbcTextBox.ForceReadOnly = true;
            this.divisionDbcTextBox.Location = new System.Drawing.Point(134, 62);
            this.divisionDbcTextBox.Name = "divisionDbcTextBox";
            this.divisionDbcTextBox.Size = new System.Drawing.Size(139, 20);
            this.divisionDbcTextBox.TabIndex = 21;
            // 
            // V002ProfileLabel
            // 
            this.V002ProfileLabel.AutoSize = true;
            this.V002ProfileLabel.Location = new System.Drawing.Point(10, 115);
            this.V002ProfileLabel.Name = "V002ProfileLabel";
            this.V002ProfileLabel.Size = new System.Drawing.Size(143, 15);
            this.V002ProfileLabel.TabIndex = 24;
            this.V002ProfileLabel.Text = "Профиль мед. помощи:";
            // 
            // recomButton
            // 
            this.recomButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.recomButton.BackColor = System.Drawing.Color.Transparent;
            this.recomButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.recomButton.ForeColor = System.Drawing.Color.Black;
            this.recomButton.GlowColor = System.Drawing.Color.Teal;
            this.recomButton.Location = new System.Drawing.Point(555, 137);
            this.recomButton.Name = "recomButton";
            this.recomButton.Size = new System.Drawing.Size(105, 21);
            this.recomButton.TabIndex = 20;
            this.recomButton.Text = "Мед. рекоменд.";
            this.recomButton.Visible = false;
            this.recomButton.Click += new System.EventHandler(this.RecomButton_Click);
            // 
            // DiagnosisTextBox
            // 
            this.DiagnosisTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DiagnosisTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.DiagnosisTextBox.Location = new System.Drawing.Point(279, 165);
            this.DiagnosisTextBox.Multiline = true;
            this.DiagnosisTextBox.Name = "DiagnosisTextBox";
            this.DiagnosisTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DiagnosisTextBox.Size = new System.Drawing.Size(381, 48);
            this.DiagnosisTextBox.TabIndex = 9;
            // 
            // HospitalizationTypevcLibLinkBox
            // 
            this.HospitalizationTypevcLibLinkBox.AllowDrop = true;
            this.HospitalizationTypevcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.HospitalizationTypevcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.HospitalizationTypevcLibLinkBox.EnteredText = "";
            this.HospitalizationTypevcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.HospitalizationTypevcLibLinkBox.Location = new System.Drawing.Point(134, 10);
            this.HospitalizationTypevcLibLinkBox.Name = "HospitalizationTypevcLibLinkBox";
            this.HospitalizationTypevcLibLinkBox.Size = new System.Drawing.Size(148, 20);
            this.HospitalizationTypevcLibLinkBox.TabIndex = 0;
            this.HospitalizationTypevcLibLinkBox.OnEdited += new System.EventHandler(this.HospitalizationTypevcLibLinkBox_OnEdited);
            // 
            // BranchVcLibLinkBox
            // 
            this.BranchVcLibLinkBox.AllowDrop = true;
            this.BranchVcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.BranchVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BranchVcLibLinkBox.EnteredText = "";
            this.BranchVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.BranchVcLibLinkBox.ForceReadOnly = true;
            this.BranchVcLibLinkBox.Location = new System.Drawing.Point(279, 37);
            this.BranchVcLibLinkBox.Name = "BranchVcLibLinkBox";
            this.BranchVcLibLinkBox.Size = new System.Drawing.Size(381, 20);
            this.BranchVcLibLinkBox.TabIndex = 3;
            this.BranchVcLibLinkBox.OnEdited += new System.EventHandler(this.DivisionVCLibLinkBox_OnEdited);
            this.BranchVcLibLinkBox.OnSelecting += new System.EventHandler(this.DivisionLinkBox_OnSelecting);
            // 
            // hospitalMOvcLibLinkBox
            // 
            this.hospitalMOvcLibLinkBox.AllowDrop = true;
            this.hospitalMOvcLibLinkBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.hospitalMOvcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hospitalMOvcLibLinkBox.EnteredText = "";
            this.hospitalMOvcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.hospitalMOvcLibLinkBox.ForceReadOnly = true;
            this.hospitalMOvcLibLinkBox.Location = new System.Drawing.Point(134, 217);
            this.hospitalMOvcLibLinkBox.Name = "hospitalMOvcLibLinkBox";
            this.hospitalMOvcLibLinkBox.Size = new System.Drawing.Size(526, 20);
            this.hospitalMOvcLibLinkBox.TabIndex = 3;
            this.hospitalMOvcLibLinkBox.OnEdited += new System.EventHandler(this.DivisionVCLibLinkBox_OnEdited);
            this.hospitalMOvcLibLinkBox.OnSelecting += new System.EventHandler(this.DivisionLinkBox_OnSelecting);
            // 
            // HospitalMOlabel
            // 
            this.HospitalMOlabel.AutoSize = true;
            this.HospitalMOlabel.Location = new System.Drawing.Point(11, 220);
            this.HospitalMOlabel.Name = "HospitalMOlabel";
            this.HospitalMOlabel.Size = new System.Drawing.Size(91, 15);
            this.HospitalMOlabel.TabIndex = 4;
            this.HospitalMOlabel.Text = "Госпитал. МО:";
            // 
            // BranchLabel
            // 
            this.BranchLabel.AutoSize = true;
            this.BranchLabel.Location = new System.Drawing.Point(10, 40);
            this.BranchLabel.Name = "BranchLabel";
            this.BranchLabel.Size = new System.Drawing.Size(102, 15);
            this.BranchLabel.TabIndex = 4;
            this.BranchLabel.Text = "Подразделение:";
            // 
            // VMPTabPage
            // 
            this.VMPTabPage.Controls.Add(this.VmpDateVcLibDateBox);
            this.VMPTabPage.Controls.Add(this.label2);
            this.VMPTabPage.Controls.Add(this.label3);
            this.VMPTabPage.Controls.Add(this.VmpNumberDbcTextBox);
            this.VMPTabPage.Controls.Add(this.MetodVmpVcLibLinkBox);
            this.VMPTabPage.Controls.Add(this.label5);
            this.VMPTabPage.Controls.Add(this.VidVmpVcLibLinkBox);
            this.VMPTabPage.Controls.Add(this.label4);
            this.VMPTabPage.Location = new System.Drawing.Point(4, 22);
            this.VMPTabPage.Name = "VMPTabPage";
            this.VMPTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.VMPTabPage.Size = new System.Drawing.Size(666, 240);
            this.VMPTabPage.TabIndex = 1;
            this.VMPTabPage.Text = "Информация о ВМП";
            this.VMPTabPage.UseVisualStyleBackColor = true;
            // 
            // VmpDateVcLibDateBox
            // 
            this.VmpDateVcLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VmpDateVcLibDateBox.EditTextInShortDateFromat = true;
            this.VmpDateVcLibDateBox.Location = new System.Drawing.Point(123, 8);
            this.VmpDateVcLibDateBox.Name = "VmpDateVcLibDateBox";
            this.VmpDateVcLibDateBox.Size = new System.Drawing.Size(98, 20);
            this.VmpDateVcLibDateBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Дата талона ВМП:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Номер талона ВМП:";
            // 
            // VmpNumberDbcTextBox
            // 
            this.VmpNumberDbcTextBox.Location = new System.Drawing.Point(123, 34);
            this.VmpNumberDbcTextBox.Name = "VmpNumberDbcTextBox";
            this.VmpNumberDbcTextBox.Size = new System.Drawing.Size(98, 20);
            this.VmpNumberDbcTextBox.TabIndex = 1;
            // 
            // MetodVmpVcLibLinkBox
            // 
            this.MetodVmpVcLibLinkBox.AllowDrop = true;
            this.MetodVmpVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MetodVmpVcLibLinkBox.EnteredText = "";
            this.MetodVmpVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.MetodVmpVcLibLinkBox.Location = new System.Drawing.Point(123, 86);
            this.MetodVmpVcLibLinkBox.Name = "MetodVmpVcLibLinkBox";
            this.MetodVmpVcLibLinkBox.Size = new System.Drawing.Size(381, 20);
            this.MetodVmpVcLibLinkBox.TabIndex = 3;
            this.MetodVmpVcLibLinkBox.OnEdited += new System.EventHandler(this.MetodVmpVcLibLinkBox_OnEdited);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "Метод ВМП:";
            // 
            // VidVmpVcLibLinkBox
            // 
            this.VidVmpVcLibLinkBox.AllowDrop = true;
            this.VidVmpVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VidVmpVcLibLinkBox.EnteredText = "";
            this.VidVmpVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.VidVmpVcLibLinkBox.Location = new System.Drawing.Point(123, 60);
            this.VidVmpVcLibLinkBox.Name = "VidVmpVcLibLinkBox";
            this.VidVmpVcLibLinkBox.Size = new System.Drawing.Size(381, 20);
            this.VidVmpVcLibLinkBox.TabIndex = 2;
            this.VidVmpVcLibLinkBox.OnEdited += new System.EventHandler(this.VidVmpVcLibLinkBox_OnEdited);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Вид ВМП:";
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.CancelButton.Location = new System.Drawing.Point(13, 622);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(169, 23);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Отмена госпитализации";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // insuredLinkLabel
            // 
            this.insuredLinkLabel.AutoSize = true;
            this.insuredLinkLabel.Location = new System.Drawing.Point(10, 13);
            this.insuredLinkLabel.Name = "insuredLinkLabel";
            this.insuredLinkLabel.Size = new System.Drawing.Size(106, 15);
            this.insuredLinkLabel.TabIndex = 5;
            this.insuredLinkLabel.TabStop = true;
            this.insuredLinkLabel.Text = "Застрахованный";
            this.insuredLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.insuredLinkLabel_LinkClicked);
            // 
            // representativeToggle
            // 
            this.representativeToggle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.representativeToggle.AutoSize = true;
            this.representativeToggle.Location = new System.Drawing.Point(556, 11);
            this.representativeToggle.Name = "representativeToggle";
            this.representativeToggle.Size = new System.Drawing.Size(121, 19);
            this.representativeToggle.TabIndex = 6;
            this.representativeToggle.Text = "Представитель";
            this.representativeToggle.UseVisualStyleBackColor = true;
            this.representativeToggle.Click += new System.EventHandler(this.representativeToggle_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.AddMotionLinkLabel);
            this.panel1.Controls.Add(this.DelMotionLinkLabel);
            this.panel1.Location = new System.Drawing.Point(11, 427);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(669, 19);
            this.panel1.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(188, 15);
            this.label6.TabIndex = 2;
            this.label6.Text = "Движение пациента и выписка";
            // 
            // MotionListView
            // 
            this.MotionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.divisionColumn,
            this.columnHeader3,
            this.columnHeader2});
            this.MotionListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MotionListView.FullRowSelect = true;
            this.MotionListView.GridLines = true;
            this.MotionListView.HeaderImages = null;
            this.MotionListView.HideSelection = false;
            this.MotionListView.Location = new System.Drawing.Point(0, 0);
            this.MotionListView.MultiSelect = false;
            this.MotionListView.Name = "MotionListView";
            this.MotionListView.OwnerDraw = true;
            this.MotionListView.SelectedObject = null;
            this.MotionListView.ShowItemToolTips = true;
            this.MotionListView.Size = new System.Drawing.Size(668, 172);
            this.MotionListView.StyleType = null;
            this.MotionListView.TabIndex = 2;
            this.MotionListView.UseCompatibleStateImageBehavior = false;
            this.MotionListView.View = System.Windows.Forms.View.Details;
            this.MotionListView.ViewFilter = null;
            this.MotionListView.OnAdd += new PriteTra.UI.DbcListViewCancelEventHandler(this.MotionListView_OnAdd);
            this.MotionListView.OnOpen += new PriteTra.UI.DbcListViewCancelEventHandler(this.MotionListView_OnOpen);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Дата с";
            this.columnHeader1.Width = 121;
            // 
            // divisionColumn
            // 
            this.divisionColumn.Text = "Отделение";
            this.divisionColumn.Width = 133;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Дата по";
            this.columnHeader3.Width = 139;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Исход";
            this.columnHeader2.Width = 140;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel2.Controls.Add(this.MotionListView);
            this.panel2.Location = new System.Drawing.Point(11, 447);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(668, 172);
            this.panel2.TabIndex = 8;
            // 
            // HospitalizationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.representativeToggle);
            this.Controls.Add(this.insuredLinkLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.HospTabControl);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.FetchMode = default(PriteTra.UI.FetchMode);
            this.MinimumSize = new System.Drawing.Size(688, 650);
            this.Name = "HospitalizationForm";
            this.Size = new System.Drawing.Size(688, 650);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.HospTabControl.ResumeLayout(false);
            this.HospitalizationTabPage.ResumeLayout(false);
            this.HospitalizationTabPage.PerformLayout();
            this.VMPTabPage.ResumeLayout(false);
            this.VMPTabPage.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PriteTra.UI.DbcTextBox PolisSerialDbcTextBox;
        private PriteTra.UI.DbcTextBox PolisNumberDbcTextBox;
        private PriteTra.UI.DbcTextBox FirstNameDbcTextBox;
        private PriteTra.UI.DbcTextBox LastNameDbcTextBox;
        private PriteTra.UI.DbcTextBox FatherNameDbcTextBox;
        private PriteTra.UI.VCLibDateBox BirthdayVCLibDateBox;
        private PriteTra.UI.VCLibDateBox ActualDdateHospitalizationVCLibDateBox;
        private PriteTra.UI.VCLibLinkBox DivisionVCLibLinkBox;
        private PriteTra.UI.VCLibLinkBox F002SmoVCLibLinkBox;
        private System.Windows.Forms.Label PolicyFormLabel;
        private System.Windows.Forms.Label PolisSerialLabel;
        private System.Windows.Forms.Label FirstNameLabel;
        private System.Windows.Forms.Label LastNameLabel;
        private System.Windows.Forms.Label FatherNameLabel;
        private System.Windows.Forms.Label SexLabel;
        private System.Windows.Forms.Label BirthdayLabel;
        private System.Windows.Forms.Label PrepareMkbCodeLabel;
        private System.Windows.Forms.Label StructureBedLabel;
        private System.Windows.Forms.Label ActualDdateHospitalizationLabel;
        private System.Windows.Forms.Label MedCardNumberLabel;
        private System.Windows.Forms.Label DivisionLabel;
        private System.Windows.Forms.Label F002SmoLabel;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.MKBCodeLinkBox MkbLinkBox;
        private PriteTra.UI.DbcCheckBox NonresidentDbcCheckBox;
        private PriteTra.UI.DbcTextBox MedCardNumberTextBox;
        private PriteTra.UI.GlassButton specialButton1;
        private PriteTra.UI.VCLibDateBox ActualTimeHospitalizationVCLibDateBox;
        private PriteTra.UI.GlassButton ReferralButton;
        private PriteTra.UI.VCLibLinkBox V020LibLinkBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private PriteTra.UI.VCLibLinkBox PolicyFormVcLibLinkBox;
        private PriteTra.UI.VCLibLinkBox SexVcLibLinkBox;
        private System.Windows.Forms.TabControl HospTabControl;
        private System.Windows.Forms.TabPage HospitalizationTabPage;
        private System.Windows.Forms.TabPage VMPTabPage;
        private PriteTra.UI.VCLibLinkBox HospitalizationTypevcLibLinkBox;
        private PriteTra.UI.DbcTextBox DiagnosisTextBox;
        private System.Windows.Forms.LinkLabel AddMotionLinkLabel;
        private System.Windows.Forms.LinkLabel DelMotionLinkLabel;
        private PriteTra.UI.VCLibDateBox VmpDateVcLibDateBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private PriteTra.UI.DbcTextBox VmpNumberDbcTextBox;
        private PriteTra.UI.VCLibLinkBox VidVmpVcLibLinkBox;
        private System.Windows.Forms.Label label4;
        private PriteTra.UI.VCLibLinkBox MetodVmpVcLibLinkBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button CancelButton;
        private PriteTra.UI.GlassButton recomButton;
        private PriteTra.UI.DbcTextBox divisionDbcTextBox;
        private System.Windows.Forms.Label uskOkLabel;
        private PriteTra.UI.VCLibLinkBox uslOkLinkBox;
        private System.Windows.Forms.LinkLabel insuredLinkLabel;
        private System.Windows.Forms.CheckBox representativeToggle;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label V002ProfileLabel;
        private PriteTra.UI.VCLibLinkBox V002ProfileLinkBox;
        private PriteTra.UI.DbcTextBox V002ProfileTextBox;
        private PriteTra.UI.DbcTextBox V020TextBox;
        private PriteTra.UI.DbcTextBox branchDbcTextBox;
        private System.Windows.Forms.Label HospitalMOlabel;
        private System.Windows.Forms.Label BranchLabel;
        private PriteTra.UI.VCLibLinkBox BranchVcLibLinkBox;
        private PriteTra.UI.VCLibLinkBox hospitalMOvcLibLinkBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private PriteTra.UI.VCLibListView MotionListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader divisionColumn;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel2;
    }
}
