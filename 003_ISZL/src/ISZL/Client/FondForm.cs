/*
 * Edits one FOND record: the organization's name and code, a link to a TFOMS reference entry, and
 * a template for regional referral numbers. InitializeComponent creates and places the controls.
 * CustomInitControls then binds each editor to an attribute path and passes it to Connect.
 * RefreshData decides, on each refresh, whether the template editor may be edited. Name and code
 * use ORGANIZATION attribute paths, while the TFOMS link and the template use FOND paths.
 */
using System.Windows.Forms;
using PriteTra.Repository;
using PriteTra.UI.Common;
using PriteTra.UI.DbcEntityCollectionGridLinkForm;
using PriteTra.UI.RepositoryGrid;
using PriteTra.Reporting.TemplateParameters;
using VCLib.Entities;
using VCLib.Client;
using ISZL.Client;

namespace ISZL.Client
{
    /// <summary>
    /// Форма предназначена для просмотра и редактирования записи о страховых медицинских организациях и ТФОМС.
    /// </summary>
    public class FondForm : ISZLDataForm
    {
        // Получение объекта данных.
        private ISZL.Entities.FOND Fond
        {
            // Casts the bound object to FOND, so an object of any other type here raises
            // InvalidCastException.
            get { return (ISZL.Entities.FOND)DataObjectAtPath; }
        }

        // Поле - наименование страховой организации.
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        // Метка для поля - наименование страховой организации.
        private System.Windows.Forms.Label NameLabel;

        // Метка для поля - Тфомс
        private System.Windows.Forms.Label F001TfomsLabel;
        // Метка для поля Код
        private System.Windows.Forms.Label CodeLabel;
        // Поле - Код
        private PriteTra.UI.DbcTextBox CodeTextBox;
        // Поле - Тфомс
        private PriteTra.UI.VCLibLinkBox F001TfomsVCLibLinkBox;
        // Группа.
        private System.Windows.Forms.GroupBox RegNumberGroupBox;
        // Редактор фильтра для создания шаблона генерации регионального записи.
        private VCLib.Client.dbcFilterEditor EntryFilterDbcFilterEditor;

        // Конструктор формы.
        public FondForm()
        {
            InitializeComponent();
        }

        // Выполняет окончательную инициализацию формы - размещает редакторы  данных на форме
        protected override void CustomInitControls()
        {
            // Инициализация поля - наименование страховой организации.
            NameDbcTextBox.SetDataPath(ISZL.Entities.ORGANIZATION.siaName);
            Connect(NameDbcTextBox);

            // Инициициализация поля Код.
            CodeTextBox.SetDataPath(ISZL.Entities.ORGANIZATION.siaCode);
            Connect(CodeTextBox);

            // Инициализация элемента - Тфомс
            F001TfomsVCLibLinkBox.SetDataPath(ISZL.Entities.FOND.sipF_001_Tfoms);
            // The link box shows the linked entry's NAME_TFK attribute as its text instead of the
            // raw reference.
            F001TfomsVCLibLinkBox.DisplayLexem = new PriteTra.Expression.Path(ISZL.Entities.F001_TFOMS.siaNAME_TFK);
            Connect(F001TfomsVCLibLinkBox);

            // Привязка редактора шаблона для генерации регионального номера.
            EntryFilterDbcFilterEditor.SetDataPath(ISZL.Entities.FOND.siaRegRefNumberTemplate);
            // The designer leaves EntName null, so this assignment is what gives the template
            // editor the entity whose attributes the template is built from.
            EntryFilterDbcFilterEditor.EntName = "ISZL.HOSPITALIZATION_REFERRAL";
            Connect(EntryFilterDbcFilterEditor);
        }

        public override void RefreshData()
        {
            // Recomputed on every refresh and before the base call, so the editor's editability
            // follows whether the supervisor module is loaded at that moment.
            EntryFilterDbcFilterEditor.ForceEditable = SupervisorClientModule.IsLoaded; // редактирование шаблона гененрации рег. номера возможно только для суперпользователя
            base.RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and the check skips
            // straight to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Setup runs between errorProvider BeginInit/EndInit and suspended layout so that all
        /// properties are applied as one batch. The template editor fills its group box through
        /// DockStyle.Fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.NameLabel = new System.Windows.Forms.Label();
            this.F001TfomsLabel = new System.Windows.Forms.Label();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.CodeLabel = new System.Windows.Forms.Label();
            this.CodeTextBox = new PriteTra.UI.DbcTextBox();
            this.F001TfomsVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.RegNumberGroupBox = new System.Windows.Forms.GroupBox();
            this.EntryFilterDbcFilterEditor = new VCLib.Client.dbcFilterEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.RegNumberGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(7, 13);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(154, 13);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Наименование организации:";
            // 
            // F001TfomsLabel
            // 
            this.F001TfomsLabel.AutoSize = true;
            this.F001TfomsLabel.Location = new System.Drawing.Point(7, 67);
            this.F001TfomsLabel.Name = "F001TfomsLabel";
            this.F001TfomsLabel.Size = new System.Drawing.Size(52, 13);
            this.F001TfomsLabel.TabIndex = 2;
            this.F001TfomsLabel.Text = "ТФОМС:";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NameDbcTextBox.Location = new System.Drawing.Point(172, 10);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(328, 20);
            this.NameDbcTextBox.TabIndex = 0;
            // 
            // CodeLabel
            // 
            this.CodeLabel.AutoSize = true;
            this.CodeLabel.Location = new System.Drawing.Point(7, 40);
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Size = new System.Drawing.Size(97, 13);
            this.CodeLabel.TabIndex = 7;
            this.CodeLabel.Text = "Код организации:";
            // 
            // CodeTextBox
            // 
            this.CodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CodeTextBox.Location = new System.Drawing.Point(172, 36);
            this.CodeTextBox.Name = "CodeTextBox";
            this.CodeTextBox.Size = new System.Drawing.Size(328, 20);
            this.CodeTextBox.TabIndex = 1;
            // 
            // F001TfomsVCLibLinkBox
            // 
            this.F001TfomsVCLibLinkBox.AllowDrop = true;
            this.F001TfomsVCLibLinkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.F001TfomsVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.F001TfomsVCLibLinkBox.EnteredText = "";
            this.F001TfomsVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.F001TfomsVCLibLinkBox.Location = new System.Drawing.Point(172, 62);
            this.F001TfomsVCLibLinkBox.Name = "F001TfomsVCLibLinkBox";
            this.F001TfomsVCLibLinkBox.Size = new System.Drawing.Size(328, 20);
            this.F001TfomsVCLibLinkBox.TabIndex = 2;
            // 
            // RegNumberGroupBox
            // 
            this.RegNumberGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RegNumberGroupBox.Controls.Add(this.EntryFilterDbcFilterEditor);
            this.RegNumberGroupBox.Location = new System.Drawing.Point(10, 106);
            this.RegNumberGroupBox.Name = "RegNumberGroupBox";
            this.RegNumberGroupBox.Size = new System.Drawing.Size(490, 226);
            this.RegNumberGroupBox.TabIndex = 8;
            this.RegNumberGroupBox.TabStop = false;
            this.RegNumberGroupBox.Text = "Шаблон регионального номера направления";
            // 
            // EntryFilterDbcFilterEditor
            // 
            this.EntryFilterDbcFilterEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EntryFilterDbcFilterEditor.EntName = null;
            this.EntryFilterDbcFilterEditor.HideAttributesTree = false;
            this.EntryFilterDbcFilterEditor.Location = new System.Drawing.Point(3, 16);
            this.EntryFilterDbcFilterEditor.Name = "EntryFilterDbcFilterEditor";
            this.EntryFilterDbcFilterEditor.ShowCalculated = false;
            this.EntryFilterDbcFilterEditor.Size = new System.Drawing.Size(484, 207);
            this.EntryFilterDbcFilterEditor.TabIndex = 2;
            this.EntryFilterDbcFilterEditor.ValueMode = true;
            // 
            // FondForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.RegNumberGroupBox);
            this.Controls.Add(this.F001TfomsVCLibLinkBox);
            this.Controls.Add(this.CodeLabel);
            this.Controls.Add(this.CodeTextBox);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.F001TfomsLabel);
            this.FetchMode = PriteTra.UI.FetchMode.Default;
            this.MinimumSize = new System.Drawing.Size(511, 347);
            this.Name = "FondForm";
            this.Size = new System.Drawing.Size(511, 347);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.RegNumberGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
