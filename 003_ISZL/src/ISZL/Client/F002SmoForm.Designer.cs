namespace ISZL.Client
{
    partial class F002SmoForm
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

        #region Код, автоматически созданный конструктором форм

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.TF_OKATOLabel = new System.Windows.Forms.Label();
            this.NAM_SMOPLabel = new System.Windows.Forms.Label();
            this.NAM_SMOKLabel = new System.Windows.Forms.Label();
            this.INNLabel = new System.Windows.Forms.Label();
            this.OGRNLabel = new System.Windows.Forms.Label();
            this.KPPLabel = new System.Windows.Forms.Label();
            this.INDEX_JLabel = new System.Windows.Forms.Label();
            this.ADDR_JLabel = new System.Windows.Forms.Label();
            this.OKOPFLabel = new System.Windows.Forms.Label();
            this.ORGLabel = new System.Windows.Forms.Label();
            this.FAM_RUKLabel = new System.Windows.Forms.Label();
            this.IM_RUKLabel = new System.Windows.Forms.Label();
            this.OT_RUKLabel = new System.Windows.Forms.Label();
            this.PHONELabel = new System.Windows.Forms.Label();
            this.FAXLabel = new System.Windows.Forms.Label();
            this.E_MAILLabel = new System.Windows.Forms.Label();
            this.N_DOCLabel = new System.Windows.Forms.Label();
            this.D_STARTLabel = new System.Windows.Forms.Label();
            this.DATA_ELabel = new System.Windows.Forms.Label();
            this.WWWLabel = new System.Windows.Forms.Label();
            this.D_BEGINLabel = new System.Windows.Forms.Label();
            this.D_ENDLabel = new System.Windows.Forms.Label();
            this.NAME_ELabel = new System.Windows.Forms.Label();
            this.DUVEDLabel = new System.Windows.Forms.Label();
            this.D_EDITLabel = new System.Windows.Forms.Label();
            this.INDEX_FLabel = new System.Windows.Forms.Label();
            this.ADDR_FLabel = new System.Windows.Forms.Label();
            this.NAL_PLabel = new System.Windows.Forms.Label();
            this.KOL_ZLLabel = new System.Windows.Forms.Label();
            this.TF_OKATODbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAM_SMOPDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAM_SMOKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.INNDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OGRNDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.KPPDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.INDEX_JDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.ADDR_JDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OKOPFISZLLinkBox = new PriteTra.UI.ISZLLinkBox();
            this.ORGDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.FAM_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.IM_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OT_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PHONEDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FAXDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.E_MAILDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.N_DOCDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.D_STARTISZLDateBox3 = new PriteTra.UI.ISZLDateBox3();
            this.DATA_EISZLDateBox3 = new PriteTra.UI.ISZLDateBox3();
            this.WWWDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.D_BEGINISZLDateBox3 = new PriteTra.UI.ISZLDateBox3();
            this.D_ENDISZLDateBox3 = new PriteTra.UI.ISZLDateBox3();
            this.NAME_EDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DUVEDISZLDateBox3 = new PriteTra.UI.ISZLDateBox3();
            this.D_EDITISZLDateBox3 = new PriteTra.UI.ISZLDateBox3();
            this.INDEX_FDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.ADDR_FDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAL_PDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.KOL_ZLISZLNumBox = new PriteTra.UI.ISZLNumBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ShortFIODativeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.IsActivedbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.SMOCode_label = new System.Windows.Forms.Label();
            this.SMOCodeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.LocalDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TF_OKATOLabel
            // 
            this.TF_OKATOLabel.AutoSize = true;
            this.TF_OKATOLabel.Location = new System.Drawing.Point(12, 10);
            this.TF_OKATOLabel.Name = "TF_OKATOLabel";
            this.TF_OKATOLabel.Size = new System.Drawing.Size(47, 13);
            this.TF_OKATOLabel.TabIndex = 0;
            this.TF_OKATOLabel.Text = "ОКАТО:";
            // 
            // NAM_SMOPLabel
            // 
            this.NAM_SMOPLabel.AutoSize = true;
            this.NAM_SMOPLabel.Location = new System.Drawing.Point(12, 35);
            this.NAM_SMOPLabel.Name = "NAM_SMOPLabel";
            this.NAM_SMOPLabel.Size = new System.Drawing.Size(125, 13);
            this.NAM_SMOPLabel.TabIndex = 2;
            this.NAM_SMOPLabel.Text = "Наименование полное:";
            // 
            // NAM_SMOKLabel
            // 
            this.NAM_SMOKLabel.AutoSize = true;
            this.NAM_SMOKLabel.Location = new System.Drawing.Point(12, 60);
            this.NAM_SMOKLabel.Name = "NAM_SMOKLabel";
            this.NAM_SMOKLabel.Size = new System.Drawing.Size(130, 13);
            this.NAM_SMOKLabel.TabIndex = 4;
            this.NAM_SMOKLabel.Text = "Наименование краткое:";
            // 
            // INNLabel
            // 
            this.INNLabel.AutoSize = true;
            this.INNLabel.Location = new System.Drawing.Point(12, 85);
            this.INNLabel.Name = "INNLabel";
            this.INNLabel.Size = new System.Drawing.Size(34, 13);
            this.INNLabel.TabIndex = 6;
            this.INNLabel.Text = "ИНН:";
            // 
            // OGRNLabel
            // 
            this.OGRNLabel.AutoSize = true;
            this.OGRNLabel.Location = new System.Drawing.Point(258, 86);
            this.OGRNLabel.Name = "OGRNLabel";
            this.OGRNLabel.Size = new System.Drawing.Size(39, 13);
            this.OGRNLabel.TabIndex = 8;
            this.OGRNLabel.Text = "ОГРН:";
            // 
            // KPPLabel
            // 
            this.KPPLabel.AutoSize = true;
            this.KPPLabel.Location = new System.Drawing.Point(494, 85);
            this.KPPLabel.Name = "KPPLabel";
            this.KPPLabel.Size = new System.Drawing.Size(33, 13);
            this.KPPLabel.TabIndex = 10;
            this.KPPLabel.Text = "КПП:";
            // 
            // INDEX_JLabel
            // 
            this.INDEX_JLabel.AutoSize = true;
            this.INDEX_JLabel.Location = new System.Drawing.Point(6, 21);
            this.INDEX_JLabel.Name = "INDEX_JLabel";
            this.INDEX_JLabel.Size = new System.Drawing.Size(48, 13);
            this.INDEX_JLabel.TabIndex = 12;
            this.INDEX_JLabel.Text = "Индекс:";
            // 
            // ADDR_JLabel
            // 
            this.ADDR_JLabel.AutoSize = true;
            this.ADDR_JLabel.Location = new System.Drawing.Point(164, 21);
            this.ADDR_JLabel.Name = "ADDR_JLabel";
            this.ADDR_JLabel.Size = new System.Drawing.Size(41, 13);
            this.ADDR_JLabel.TabIndex = 14;
            this.ADDR_JLabel.Text = "Адрес:";
            // 
            // OKOPFLabel
            // 
            this.OKOPFLabel.AutoSize = true;
            this.OKOPFLabel.Location = new System.Drawing.Point(9, 112);
            this.OKOPFLabel.Name = "OKOPFLabel";
            this.OKOPFLabel.Size = new System.Drawing.Size(52, 13);
            this.OKOPFLabel.TabIndex = 16;
            this.OKOPFLabel.Text = "ОКОПФ:";
            // 
            // ORGLabel
            // 
            this.ORGLabel.AutoSize = true;
            this.ORGLabel.Location = new System.Drawing.Point(228, 113);
            this.ORGLabel.Name = "ORGLabel";
            this.ORGLabel.Size = new System.Drawing.Size(133, 13);
            this.ORGLabel.TabIndex = 18;
            this.ORGLabel.Text = "Признак подчиненности:";
            // 
            // FAM_RUKLabel
            // 
            this.FAM_RUKLabel.AutoSize = true;
            this.FAM_RUKLabel.Location = new System.Drawing.Point(9, 22);
            this.FAM_RUKLabel.Name = "FAM_RUKLabel";
            this.FAM_RUKLabel.Size = new System.Drawing.Size(132, 13);
            this.FAM_RUKLabel.TabIndex = 20;
            this.FAM_RUKLabel.Text = "Фамилия руководителя:";
            // 
            // IM_RUKLabel
            // 
            this.IM_RUKLabel.AutoSize = true;
            this.IM_RUKLabel.Location = new System.Drawing.Point(9, 47);
            this.IM_RUKLabel.Name = "IM_RUKLabel";
            this.IM_RUKLabel.Size = new System.Drawing.Size(105, 13);
            this.IM_RUKLabel.TabIndex = 22;
            this.IM_RUKLabel.Text = "Имя руководителя:";
            // 
            // OT_RUKLabel
            // 
            this.OT_RUKLabel.AutoSize = true;
            this.OT_RUKLabel.Location = new System.Drawing.Point(9, 72);
            this.OT_RUKLabel.Name = "OT_RUKLabel";
            this.OT_RUKLabel.Size = new System.Drawing.Size(130, 13);
            this.OT_RUKLabel.TabIndex = 24;
            this.OT_RUKLabel.Text = "Отчество руководителя:";
            // 
            // PHONELabel
            // 
            this.PHONELabel.AutoSize = true;
            this.PHONELabel.Location = new System.Drawing.Point(386, 20);
            this.PHONELabel.Name = "PHONELabel";
            this.PHONELabel.Size = new System.Drawing.Size(55, 13);
            this.PHONELabel.TabIndex = 26;
            this.PHONELabel.Text = "Телефон:";
            // 
            // FAXLabel
            // 
            this.FAXLabel.AutoSize = true;
            this.FAXLabel.Location = new System.Drawing.Point(386, 45);
            this.FAXLabel.Name = "FAXLabel";
            this.FAXLabel.Size = new System.Drawing.Size(39, 13);
            this.FAXLabel.TabIndex = 28;
            this.FAXLabel.Text = "Факс:";
            // 
            // E_MAILLabel
            // 
            this.E_MAILLabel.AutoSize = true;
            this.E_MAILLabel.Location = new System.Drawing.Point(386, 70);
            this.E_MAILLabel.Name = "E_MAILLabel";
            this.E_MAILLabel.Size = new System.Drawing.Size(37, 13);
            this.E_MAILLabel.TabIndex = 30;
            this.E_MAILLabel.Text = "e-mail:";
            // 
            // N_DOCLabel
            // 
            this.N_DOCLabel.AutoSize = true;
            this.N_DOCLabel.Location = new System.Drawing.Point(16, 413);
            this.N_DOCLabel.Name = "N_DOCLabel";
            this.N_DOCLabel.Size = new System.Drawing.Size(95, 13);
            this.N_DOCLabel.TabIndex = 32;
            this.N_DOCLabel.Text = "Номер лицензии:";
            // 
            // D_STARTLabel
            // 
            this.D_STARTLabel.AutoSize = true;
            this.D_STARTLabel.Location = new System.Drawing.Point(13, 439);
            this.D_STARTLabel.Name = "D_STARTLabel";
            this.D_STARTLabel.Size = new System.Drawing.Size(175, 13);
            this.D_STARTLabel.TabIndex = 34;
            this.D_STARTLabel.Text = "Дата начала действия лицензии:";
            // 
            // DATA_ELabel
            // 
            this.DATA_ELabel.AutoSize = true;
            this.DATA_ELabel.Location = new System.Drawing.Point(13, 464);
            this.DATA_ELabel.Name = "DATA_ELabel";
            this.DATA_ELabel.Size = new System.Drawing.Size(193, 13);
            this.DATA_ELabel.TabIndex = 36;
            this.DATA_ELabel.Text = "Дата окончания действия лицензии:";
            // 
            // WWWLabel
            // 
            this.WWWLabel.AutoSize = true;
            this.WWWLabel.Location = new System.Drawing.Point(9, 121);
            this.WWWLabel.Name = "WWWLabel";
            this.WWWLabel.Size = new System.Drawing.Size(73, 13);
            this.WWWLabel.TabIndex = 38;
            this.WWWLabel.Text = "Адрес сайта:";
            // 
            // D_BEGINLabel
            // 
            this.D_BEGINLabel.AutoSize = true;
            this.D_BEGINLabel.Location = new System.Drawing.Point(336, 414);
            this.D_BEGINLabel.Name = "D_BEGINLabel";
            this.D_BEGINLabel.Size = new System.Drawing.Size(168, 13);
            this.D_BEGINLabel.TabIndex = 40;
            this.D_BEGINLabel.Text = "Дата включения в реестр СМО:";
            // 
            // D_ENDLabel
            // 
            this.D_ENDLabel.AutoSize = true;
            this.D_ENDLabel.Location = new System.Drawing.Point(336, 439);
            this.D_ENDLabel.Name = "D_ENDLabel";
            this.D_ENDLabel.Size = new System.Drawing.Size(186, 13);
            this.D_ENDLabel.TabIndex = 42;
            this.D_ENDLabel.Text = "Дата исключения из реестра СМО:";
            // 
            // NAME_ELabel
            // 
            this.NAME_ELabel.AutoSize = true;
            this.NAME_ELabel.Location = new System.Drawing.Point(336, 465);
            this.NAME_ELabel.Name = "NAME_ELabel";
            this.NAME_ELabel.Size = new System.Drawing.Size(203, 13);
            this.NAME_ELabel.TabIndex = 44;
            this.NAME_ELabel.Text = "Причина исключения СМО из реестра:";
            // 
            // DUVEDLabel
            // 
            this.DUVEDLabel.AutoSize = true;
            this.DUVEDLabel.Location = new System.Drawing.Point(338, 494);
            this.DUVEDLabel.Name = "DUVEDLabel";
            this.DUVEDLabel.Size = new System.Drawing.Size(106, 13);
            this.DUVEDLabel.TabIndex = 46;
            this.DUVEDLabel.Text = "Дата уведомления:";
            // 
            // D_EDITLabel
            // 
            this.D_EDITLabel.AutoSize = true;
            this.D_EDITLabel.Location = new System.Drawing.Point(338, 519);
            this.D_EDITLabel.Name = "D_EDITLabel";
            this.D_EDITLabel.Size = new System.Drawing.Size(184, 13);
            this.D_EDITLabel.TabIndex = 48;
            this.D_EDITLabel.Text = "Дата последнего редактирования:";
            // 
            // INDEX_FLabel
            // 
            this.INDEX_FLabel.AutoSize = true;
            this.INDEX_FLabel.Location = new System.Drawing.Point(5, 20);
            this.INDEX_FLabel.Name = "INDEX_FLabel";
            this.INDEX_FLabel.Size = new System.Drawing.Size(48, 13);
            this.INDEX_FLabel.TabIndex = 50;
            this.INDEX_FLabel.Text = "Индекс:";
            // 
            // ADDR_FLabel
            // 
            this.ADDR_FLabel.AutoSize = true;
            this.ADDR_FLabel.Location = new System.Drawing.Point(160, 17);
            this.ADDR_FLabel.Name = "ADDR_FLabel";
            this.ADDR_FLabel.Size = new System.Drawing.Size(41, 13);
            this.ADDR_FLabel.TabIndex = 52;
            this.ADDR_FLabel.Text = "Адрес:";
            // 
            // NAL_PLabel
            // 
            this.NAL_PLabel.AutoSize = true;
            this.NAL_PLabel.Location = new System.Drawing.Point(15, 493);
            this.NAL_PLabel.Name = "NAL_PLabel";
            this.NAL_PLabel.Size = new System.Drawing.Size(169, 13);
            this.NAL_PLabel.TabIndex = 54;
            this.NAL_PLabel.Text = "Наличие действующих полисов:";
            // 
            // KOL_ZLLabel
            // 
            this.KOL_ZLLabel.AutoSize = true;
            this.KOL_ZLLabel.Location = new System.Drawing.Point(15, 518);
            this.KOL_ZLLabel.Name = "KOL_ZLLabel";
            this.KOL_ZLLabel.Size = new System.Drawing.Size(163, 13);
            this.KOL_ZLLabel.TabIndex = 56;
            this.KOL_ZLLabel.Text = "Численность застрахованных:";
            // 
            // TF_OKATODbcTextBox
            // 
            this.TF_OKATODbcTextBox.Location = new System.Drawing.Point(144, 9);
            this.TF_OKATODbcTextBox.Name = "TF_OKATODbcTextBox";
            this.TF_OKATODbcTextBox.Size = new System.Drawing.Size(115, 20);
            this.TF_OKATODbcTextBox.TabIndex = 0;
            // 
            // NAM_SMOPDbcTextBox
            // 
            this.NAM_SMOPDbcTextBox.Location = new System.Drawing.Point(143, 35);
            this.NAM_SMOPDbcTextBox.Name = "NAM_SMOPDbcTextBox";
            this.NAM_SMOPDbcTextBox.Size = new System.Drawing.Size(597, 20);
            this.NAM_SMOPDbcTextBox.TabIndex = 2;
            // 
            // NAM_SMOKDbcTextBox
            // 
            this.NAM_SMOKDbcTextBox.Location = new System.Drawing.Point(143, 60);
            this.NAM_SMOKDbcTextBox.Name = "NAM_SMOKDbcTextBox";
            this.NAM_SMOKDbcTextBox.Size = new System.Drawing.Size(597, 20);
            this.NAM_SMOKDbcTextBox.TabIndex = 3;
            // 
            // INNDbcTextBox
            // 
            this.INNDbcTextBox.Location = new System.Drawing.Point(65, 83);
            this.INNDbcTextBox.Name = "INNDbcTextBox";
            this.INNDbcTextBox.Size = new System.Drawing.Size(149, 20);
            this.INNDbcTextBox.TabIndex = 4;
            // 
            // OGRNDbcTextBox
            // 
            this.OGRNDbcTextBox.Location = new System.Drawing.Point(311, 84);
            this.OGRNDbcTextBox.Name = "OGRNDbcTextBox";
            this.OGRNDbcTextBox.Size = new System.Drawing.Size(177, 20);
            this.OGRNDbcTextBox.TabIndex = 5;
            // 
            // KPPDbcTextBox
            // 
            this.KPPDbcTextBox.Location = new System.Drawing.Point(547, 83);
            this.KPPDbcTextBox.Name = "KPPDbcTextBox";
            this.KPPDbcTextBox.Size = new System.Drawing.Size(193, 20);
            this.KPPDbcTextBox.TabIndex = 6;
            // 
            // INDEX_JDbcTextBox
            // 
            this.INDEX_JDbcTextBox.Location = new System.Drawing.Point(61, 19);
            this.INDEX_JDbcTextBox.Name = "INDEX_JDbcTextBox";
            this.INDEX_JDbcTextBox.Size = new System.Drawing.Size(93, 20);
            this.INDEX_JDbcTextBox.TabIndex = 0;
            // 
            // ADDR_JDbcTextBox
            // 
            this.ADDR_JDbcTextBox.Location = new System.Drawing.Point(211, 18);
            this.ADDR_JDbcTextBox.Name = "ADDR_JDbcTextBox";
            this.ADDR_JDbcTextBox.Size = new System.Drawing.Size(508, 20);
            this.ADDR_JDbcTextBox.TabIndex = 1;
            // 
            // OKOPFISZLLinkBox
            // 
            this.OKOPFISZLLinkBox.AllowDrop = true;
            this.OKOPFISZLLinkBox.EnteredText = "";
            this.OKOPFISZLLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OKOPFISZLLinkBox.Location = new System.Drawing.Point(64, 109);
            this.OKOPFISZLLinkBox.Name = "OKOPFISZLLinkBox";
            this.OKOPFISZLLinkBox.Size = new System.Drawing.Size(149, 20);
            this.OKOPFISZLLinkBox.TabIndex = 7;
            // 
            // ORGDbcComboBoxTbl
            // 
            this.ORGDbcComboBoxTbl.ChoiceAttributeMode = true;
            this.ORGDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ORGDbcComboBoxTbl.FormattingEnabled = true;
            this.ORGDbcComboBoxTbl.Location = new System.Drawing.Point(367, 108);
            this.ORGDbcComboBoxTbl.Name = "ORGDbcComboBoxTbl";
            this.ORGDbcComboBoxTbl.Size = new System.Drawing.Size(224, 21);
            this.ORGDbcComboBoxTbl.TabIndex = 8;
            // 
            // FAM_RUKDbcTextBox
            // 
            this.FAM_RUKDbcTextBox.Location = new System.Drawing.Point(144, 19);
            this.FAM_RUKDbcTextBox.Name = "FAM_RUKDbcTextBox";
            this.FAM_RUKDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.FAM_RUKDbcTextBox.TabIndex = 0;
            // 
            // IM_RUKDbcTextBox
            // 
            this.IM_RUKDbcTextBox.Location = new System.Drawing.Point(144, 44);
            this.IM_RUKDbcTextBox.Name = "IM_RUKDbcTextBox";
            this.IM_RUKDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.IM_RUKDbcTextBox.TabIndex = 1;
            // 
            // OT_RUKDbcTextBox
            // 
            this.OT_RUKDbcTextBox.Location = new System.Drawing.Point(144, 69);
            this.OT_RUKDbcTextBox.Name = "OT_RUKDbcTextBox";
            this.OT_RUKDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.OT_RUKDbcTextBox.TabIndex = 2;
            // 
            // PHONEDbcTextBox
            // 
            this.PHONEDbcTextBox.Location = new System.Drawing.Point(447, 19);
            this.PHONEDbcTextBox.Name = "PHONEDbcTextBox";
            this.PHONEDbcTextBox.Size = new System.Drawing.Size(270, 20);
            this.PHONEDbcTextBox.TabIndex = 4;
            // 
            // FAXDbcTextBox
            // 
            this.FAXDbcTextBox.Location = new System.Drawing.Point(447, 44);
            this.FAXDbcTextBox.Name = "FAXDbcTextBox";
            this.FAXDbcTextBox.Size = new System.Drawing.Size(270, 20);
            this.FAXDbcTextBox.TabIndex = 5;
            // 
            // E_MAILDbcTextBox
            // 
            this.E_MAILDbcTextBox.Location = new System.Drawing.Point(447, 69);
            this.E_MAILDbcTextBox.Name = "E_MAILDbcTextBox";
            this.E_MAILDbcTextBox.Size = new System.Drawing.Size(270, 20);
            this.E_MAILDbcTextBox.TabIndex = 6;
            // 
            // N_DOCDbcTextBox
            // 
            this.N_DOCDbcTextBox.Location = new System.Drawing.Point(208, 410);
            this.N_DOCDbcTextBox.Name = "N_DOCDbcTextBox";
            this.N_DOCDbcTextBox.Size = new System.Drawing.Size(121, 20);
            this.N_DOCDbcTextBox.TabIndex = 9;
            // 
            // D_STARTISZLDateBox3
            // 
            this.D_STARTISZLDateBox3.DataObject = null;
            this.D_STARTISZLDateBox3.Editing = false;
            this.D_STARTISZLDateBox3.EditTextInShortDateFromat = true;
            this.D_STARTISZLDateBox3.Location = new System.Drawing.Point(209, 436);
            this.D_STARTISZLDateBox3.Name = "D_STARTISZLDateBox3";
            this.D_STARTISZLDateBox3.ParentControl = null;
            this.D_STARTISZLDateBox3.Size = new System.Drawing.Size(121, 20);
            this.D_STARTISZLDateBox3.TabIndex = 10;
            this.D_STARTISZLDateBox3.Load += new System.EventHandler(this.D_STARTISZLDateBox3_Load);
            // 
            // DATA_EISZLDateBox3
            // 
            this.DATA_EISZLDateBox3.DataObject = null;
            this.DATA_EISZLDateBox3.Editing = false;
            this.DATA_EISZLDateBox3.EditTextInShortDateFromat = true;
            this.DATA_EISZLDateBox3.Location = new System.Drawing.Point(209, 464);
            this.DATA_EISZLDateBox3.Name = "DATA_EISZLDateBox3";
            this.DATA_EISZLDateBox3.ParentControl = null;
            this.DATA_EISZLDateBox3.Size = new System.Drawing.Size(121, 20);
            this.DATA_EISZLDateBox3.TabIndex = 11;
            this.DATA_EISZLDateBox3.Load += new System.EventHandler(this.DATA_EISZLDateBox3_Load);
            // 
            // WWWDbcTextBox
            // 
            this.WWWDbcTextBox.Location = new System.Drawing.Point(144, 121);
            this.WWWDbcTextBox.Name = "WWWDbcTextBox";
            this.WWWDbcTextBox.Size = new System.Drawing.Size(573, 20);
            this.WWWDbcTextBox.TabIndex = 6;
            // 
            // D_BEGINISZLDateBox3
            // 
            this.D_BEGINISZLDateBox3.DataObject = null;
            this.D_BEGINISZLDateBox3.Editing = false;
            this.D_BEGINISZLDateBox3.EditTextInShortDateFromat = true;
            this.D_BEGINISZLDateBox3.Location = new System.Drawing.Point(545, 409);
            this.D_BEGINISZLDateBox3.Name = "D_BEGINISZLDateBox3";
            this.D_BEGINISZLDateBox3.ParentControl = null;
            this.D_BEGINISZLDateBox3.Size = new System.Drawing.Size(121, 20);
            this.D_BEGINISZLDateBox3.TabIndex = 14;
            // 
            // D_ENDISZLDateBox3
            // 
            this.D_ENDISZLDateBox3.DataObject = null;
            this.D_ENDISZLDateBox3.Editing = false;
            this.D_ENDISZLDateBox3.EditTextInShortDateFromat = true;
            this.D_ENDISZLDateBox3.Location = new System.Drawing.Point(545, 434);
            this.D_ENDISZLDateBox3.Name = "D_ENDISZLDateBox3";
            this.D_ENDISZLDateBox3.ParentControl = null;
            this.D_ENDISZLDateBox3.Size = new System.Drawing.Size(121, 20);
            this.D_ENDISZLDateBox3.TabIndex = 15;
            // 
            // NAME_EDbcTextBox
            // 
            this.NAME_EDbcTextBox.Location = new System.Drawing.Point(545, 460);
            this.NAME_EDbcTextBox.Name = "NAME_EDbcTextBox";
            this.NAME_EDbcTextBox.Size = new System.Drawing.Size(195, 20);
            this.NAME_EDbcTextBox.TabIndex = 16;
            // 
            // DUVEDISZLDateBox3
            // 
            this.DUVEDISZLDateBox3.DataObject = null;
            this.DUVEDISZLDateBox3.Editing = false;
            this.DUVEDISZLDateBox3.EditTextInShortDateFromat = true;
            this.DUVEDISZLDateBox3.Location = new System.Drawing.Point(546, 494);
            this.DUVEDISZLDateBox3.Name = "DUVEDISZLDateBox3";
            this.DUVEDISZLDateBox3.ParentControl = null;
            this.DUVEDISZLDateBox3.Size = new System.Drawing.Size(121, 20);
            this.DUVEDISZLDateBox3.TabIndex = 17;
            // 
            // D_EDITISZLDateBox3
            // 
            this.D_EDITISZLDateBox3.DataObject = null;
            this.D_EDITISZLDateBox3.Editing = false;
            this.D_EDITISZLDateBox3.EditTextInShortDateFromat = true;
            this.D_EDITISZLDateBox3.Location = new System.Drawing.Point(546, 519);
            this.D_EDITISZLDateBox3.Name = "D_EDITISZLDateBox3";
            this.D_EDITISZLDateBox3.ParentControl = null;
            this.D_EDITISZLDateBox3.Size = new System.Drawing.Size(121, 20);
            this.D_EDITISZLDateBox3.TabIndex = 18;
            // 
            // INDEX_FDbcTextBox
            // 
            this.INDEX_FDbcTextBox.Location = new System.Drawing.Point(58, 16);
            this.INDEX_FDbcTextBox.Name = "INDEX_FDbcTextBox";
            this.INDEX_FDbcTextBox.Size = new System.Drawing.Size(93, 20);
            this.INDEX_FDbcTextBox.TabIndex = 0;
            // 
            // ADDR_FDbcTextBox
            // 
            this.ADDR_FDbcTextBox.Location = new System.Drawing.Point(208, 14);
            this.ADDR_FDbcTextBox.Name = "ADDR_FDbcTextBox";
            this.ADDR_FDbcTextBox.Size = new System.Drawing.Size(508, 20);
            this.ADDR_FDbcTextBox.TabIndex = 1;
            // 
            // NAL_PDbcTextBox
            // 
            this.NAL_PDbcTextBox.Location = new System.Drawing.Point(208, 493);
            this.NAL_PDbcTextBox.Name = "NAL_PDbcTextBox";
            this.NAL_PDbcTextBox.Size = new System.Drawing.Size(121, 20);
            this.NAL_PDbcTextBox.TabIndex = 12;
            // 
            // KOL_ZLISZLNumBox
            // 
            this.KOL_ZLISZLNumBox.Editing = false;
            this.KOL_ZLISZLNumBox.Location = new System.Drawing.Point(208, 518);
            this.KOL_ZLISZLNumBox.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.KOL_ZLISZLNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.KOL_ZLISZLNumBox.Name = "KOL_ZLISZLNumBox";
            this.KOL_ZLISZLNumBox.Size = new System.Drawing.Size(121, 20);
            this.KOL_ZLISZLNumBox.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ShortFIODativeDbcTextBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.FAXDbcTextBox);
            this.groupBox1.Controls.Add(this.E_MAILDbcTextBox);
            this.groupBox1.Controls.Add(this.E_MAILLabel);
            this.groupBox1.Controls.Add(this.FAXLabel);
            this.groupBox1.Controls.Add(this.PHONEDbcTextBox);
            this.groupBox1.Controls.Add(this.PHONELabel);
            this.groupBox1.Controls.Add(this.OT_RUKDbcTextBox);
            this.groupBox1.Controls.Add(this.OT_RUKLabel);
            this.groupBox1.Controls.Add(this.IM_RUKDbcTextBox);
            this.groupBox1.Controls.Add(this.IM_RUKLabel);
            this.groupBox1.Controls.Add(this.FAM_RUKDbcTextBox);
            this.groupBox1.Controls.Add(this.FAM_RUKLabel);
            this.groupBox1.Controls.Add(this.WWWDbcTextBox);
            this.groupBox1.Controls.Add(this.WWWLabel);
            this.groupBox1.Location = new System.Drawing.Point(14, 251);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(726, 152);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Контактные данные";
            // 
            // ShortFIODativeDbcTextBox
            // 
            this.ShortFIODativeDbcTextBox.Location = new System.Drawing.Point(271, 95);
            this.ShortFIODativeDbcTextBox.Name = "ShortFIODativeDbcTextBox";
            this.ShortFIODativeDbcTextBox.Size = new System.Drawing.Size(446, 20);
            this.ShortFIODativeDbcTextBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "ФИО руководителя в дательном падеже кратко:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ADDR_JDbcTextBox);
            this.groupBox2.Controls.Add(this.ADDR_JLabel);
            this.groupBox2.Controls.Add(this.INDEX_JDbcTextBox);
            this.groupBox2.Controls.Add(this.INDEX_JLabel);
            this.groupBox2.Location = new System.Drawing.Point(12, 146);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(725, 50);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Юридический адрес";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.INDEX_FDbcTextBox);
            this.groupBox3.Controls.Add(this.INDEX_FLabel);
            this.groupBox3.Controls.Add(this.ADDR_FDbcTextBox);
            this.groupBox3.Controls.Add(this.ADDR_FLabel);
            this.groupBox3.Location = new System.Drawing.Point(15, 202);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(725, 43);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Фактический адрес";
            // 
            // IsActivedbcCheckBox
            // 
            this.IsActivedbcCheckBox.AutoSize = true;
            this.IsActivedbcCheckBox.Location = new System.Drawing.Point(497, 9);
            this.IsActivedbcCheckBox.Name = "IsActivedbcCheckBox";
            this.IsActivedbcCheckBox.Size = new System.Drawing.Size(101, 17);
            this.IsActivedbcCheckBox.TabIndex = 57;
            this.IsActivedbcCheckBox.Text = "Активное СМО";
            this.IsActivedbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // SMOCode_label
            // 
            this.SMOCode_label.AutoSize = true;
            this.SMOCode_label.Location = new System.Drawing.Point(291, 10);
            this.SMOCode_label.Name = "SMOCode_label";
            this.SMOCode_label.Size = new System.Drawing.Size(56, 13);
            this.SMOCode_label.TabIndex = 58;
            this.SMOCode_label.Text = "Код СМО:";
            // 
            // SMOCodeDbcTextBox
            // 
            this.SMOCodeDbcTextBox.ForceReadOnly = true;
            this.SMOCodeDbcTextBox.Location = new System.Drawing.Point(353, 9);
            this.SMOCodeDbcTextBox.Name = "SMOCodeDbcTextBox";
            this.SMOCodeDbcTextBox.Size = new System.Drawing.Size(115, 20);
            this.SMOCodeDbcTextBox.TabIndex = 1;
            // 
            // LocalDbcCheckBox
            // 
            this.LocalDbcCheckBox.AutoSize = true;
            this.LocalDbcCheckBox.Location = new System.Drawing.Point(616, 9);
            this.LocalDbcCheckBox.Name = "LocalDbcCheckBox";
            this.LocalDbcCheckBox.Size = new System.Drawing.Size(97, 17);
            this.LocalDbcCheckBox.TabIndex = 59;
            this.LocalDbcCheckBox.Text = "Местное СМО";
            this.LocalDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // F002SmoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LocalDbcCheckBox);
            this.Controls.Add(this.SMOCodeDbcTextBox);
            this.Controls.Add(this.SMOCode_label);
            this.Controls.Add(this.IsActivedbcCheckBox);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TF_OKATOLabel);
            this.Controls.Add(this.TF_OKATODbcTextBox);
            this.Controls.Add(this.NAM_SMOPLabel);
            this.Controls.Add(this.NAM_SMOPDbcTextBox);
            this.Controls.Add(this.NAM_SMOKLabel);
            this.Controls.Add(this.NAM_SMOKDbcTextBox);
            this.Controls.Add(this.INNLabel);
            this.Controls.Add(this.INNDbcTextBox);
            this.Controls.Add(this.OGRNLabel);
            this.Controls.Add(this.OGRNDbcTextBox);
            this.Controls.Add(this.KPPLabel);
            this.Controls.Add(this.KPPDbcTextBox);
            this.Controls.Add(this.OKOPFLabel);
            this.Controls.Add(this.OKOPFISZLLinkBox);
            this.Controls.Add(this.ORGLabel);
            this.Controls.Add(this.ORGDbcComboBoxTbl);
            this.Controls.Add(this.N_DOCLabel);
            this.Controls.Add(this.N_DOCDbcTextBox);
            this.Controls.Add(this.D_STARTLabel);
            this.Controls.Add(this.D_STARTISZLDateBox3);
            this.Controls.Add(this.DATA_ELabel);
            this.Controls.Add(this.DATA_EISZLDateBox3);
            this.Controls.Add(this.D_BEGINLabel);
            this.Controls.Add(this.D_BEGINISZLDateBox3);
            this.Controls.Add(this.D_ENDLabel);
            this.Controls.Add(this.D_ENDISZLDateBox3);
            this.Controls.Add(this.NAME_ELabel);
            this.Controls.Add(this.NAME_EDbcTextBox);
            this.Controls.Add(this.DUVEDLabel);
            this.Controls.Add(this.DUVEDISZLDateBox3);
            this.Controls.Add(this.D_EDITLabel);
            this.Controls.Add(this.D_EDITISZLDateBox3);
            this.Controls.Add(this.NAL_PLabel);
            this.Controls.Add(this.NAL_PDbcTextBox);
            this.Controls.Add(this.KOL_ZLLabel);
            this.Controls.Add(this.KOL_ZLISZLNumBox);
            this.FetchMode = PriteTra.UI.FetchMode.Current;
            this.FormSaveBehaviour = PriteTra.UI.SaveBehaviour.Save;
            this.MaximumSize = new System.Drawing.Size(744, 548);
            this.MinimumSize = new System.Drawing.Size(744, 548);
            this.Name = "F002SmoForm";
            this.Size = new System.Drawing.Size(744, 548);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
