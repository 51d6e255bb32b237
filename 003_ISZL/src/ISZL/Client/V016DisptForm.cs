/*
 * Edit form for a V016_DISPT record. It binds six text and date boxes, a check box and a filter
 * editor to attributes of the object the base form exposes as DataObjectAtPath. The constructor
 * first builds the layout, then registers three extra filter parameters, @year, @mo and @branch,
 * on the filter editor. CustomInitControls, an override of the base form's hook, gives each
 * control its V016_DISPT attribute path and hands it to Connect. A mouse-down handler starts a
 * drag of a block built from a variable lexem named "year".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExpressionLexem = PriteTra.Expression.Lexem;
using PriteTra.Expression;
using PriteTra.UI;
using PriteTra.UI.FilterEditor;
using PriteTra.UI.FilterEditor.Blocks;
using ISZL.Entities;
using VCLib.Client;

namespace ISZL.Client
{
    /// <summary>
    /// Класс формы для элемента данных V016_DISPT.
    /// </summary>
    public class V016DisptForm : ISZLDataForm
    {
        /// <summary>
        /// Data-bound editors get their attribute paths in CustomInitControls, while the Label
        /// fields below only carry captions.
        /// </summary>
        private DbcTextBox IDDTDbcTextBox;
        private DbcTextBox DTNAMEDbcTextBox;
        private DbcTextBox DTRULEDbcTextBox;
        private VCLibDateBox DATEBEGVCLibDateBox;
        private VCLibDateBox DATEENDVCLibDateBox;
        private DbcTextBox DT_SHORT_NAMEDbcTextBox;
        private DbcCheckBox IsActiveDbcCheckBox;
        private Label IDDTLabel;
        private Label DTNAMELabel;
        private Label DTRULELabel;
        private Label DATEBEGLabel;
        private Label DATEENDLabel;
        private Label DT_SHORT_NAMELabel;
        private Label IsActiveLabel;
        /// <summary>
        /// Filters are edited here: the editor fills filterGroupBox, accepts drops and is bound to
        /// the siaFilter attribute.
        /// </summary>
        private VCLib.Client.dbcFilterEditor dbcFilterEditor;
        private GroupBox filterGroupBox;
        private Panel panel;

        /// <summary>
        /// Тип диспансеризации, отображаемый на форме.
        /// </summary>
        private V016_DISPT V016Dispt
        {
            // A reference cast, so a null object yields null, and an object of another type throws
            // InvalidCastException.
            get { return (V016_DISPT)DataObjectAtPath; }
        }

        /// <summary>
        /// Таймер формы.
        /// </summary>
        private System.Timers.Timer runTimer = null;

        /// <summary>
        /// Контейнер компонентов формы.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public V016DisptForm()
            : base()
        {
            // Must run first, because dbcFilterEditor is only created inside InitializeComponent,
            // and AddAdditionalParameters below would otherwise be called on a null field.
            InitializeComponent();

            // Each parameter is an UnknownBlock item in the Other group with an empty second text
            // and an @-prefixed variable name.
            List<PriteTra.UI.Configuration.FilterEditorItem> addParameters = new List<PriteTra.UI.Configuration.FilterEditorItem>();
            addParameters.Add(new PriteTra.UI.Configuration.FilterEditorItem(typeof(UnknownBlock), "Год", "", "@year", PriteTra.UI.Configuration.FilterEditorGroup.Other));
            addParameters.Add(new PriteTra.UI.Configuration.FilterEditorItem(typeof(UnknownBlock), "МО", "", "@mo", PriteTra.UI.Configuration.FilterEditorGroup.Other));
            addParameters.Add(new PriteTra.UI.Configuration.FilterEditorItem(typeof(UnknownBlock), "Подразделение", "", "@branch", PriteTra.UI.Configuration.FilterEditorGroup.Other));
            // Adds the three items in list order: year, then MO, then subdivision.
            dbcFilterEditor.AddAdditionalParameters(addParameters);
        }

        /// <summary>
        /// Пользовательская инициализация элементов управления.
        /// </summary>
        protected override void CustomInitControls()
        {
            // Pairs run in the same top-to-bottom order as the controls on screen, from IDDT at
            // y=10 to IsActive at y=160, and each pair sets the path before calling Connect.
            IDDTDbcTextBox.SetDataPath(V016_DISPT.siaIDDT);
            Connect(IDDTDbcTextBox);
            DTNAMEDbcTextBox.SetDataPath(V016_DISPT.siaDTNAME);
            Connect(DTNAMEDbcTextBox);
            DTRULEDbcTextBox.SetDataPath(V016_DISPT.siaDTRULE);
            Connect(DTRULEDbcTextBox);
            DATEBEGVCLibDateBox.SetDataPath(V016_DISPT.siaDATEBEG);
            Connect(DATEBEGVCLibDateBox);
            DATEENDVCLibDateBox.SetDataPath(V016_DISPT.siaDATEEND);
            Connect(DATEENDVCLibDateBox);
            DT_SHORT_NAMEDbcTextBox.SetDataPath(V016_DISPT.siaDT_SHORT_NAME);
            Connect(DT_SHORT_NAMEDbcTextBox);
            IsActiveDbcCheckBox.SetDataPath(V016_DISPT.siaIsActive);
            Connect(IsActiveDbcCheckBox);

            // EntName is null after InitializeComponent and only receives "ISZL.INSURED" here,
            // before the editor is connected.
            dbcFilterEditor.SetDataPath(V016_DISPT.siaFilter);
            dbcFilterEditor.EntName = "ISZL.INSURED";
            Connect(dbcFilterEditor);        
        }

        /// <summary>
        /// Обрабатывает событие получения объекта перетаскивания параметра в текстовое поле для редактирования
        /// выражения.
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void dbcFilterEditor_DragDrop(object sender, DragEventArgs e)
        {
			object data = e.Data.GetData(DataFormats.Text);
		}

        /// <summary>
        /// Обрабатывает нажатие кнопки параметра "год мониторинга".
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void yearParamButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Обрабатывает нажатие кнопки мыши над кнопкой перетаскивания параметра "год мониторинга"
        /// в позицию редактирования.
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void yearParamButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The lexem name is "year" without the @ prefix used for the parameter registered in
            // the constructor.
            VariableLexem variable = new VariableLexem("year");
            UnknownBlock block = new UnknownBlock(null, null);
            block.InitializeByLexem(variable);
            // The block goes inside a LexemPanel.BlockContainer for the drag, and the WinForms
            // DoDragDrop call returns only once the drag ends.
            DoDragDrop(new LexemPanel.BlockContainer(block), DragDropEffects.All);
        }
        
        /// <summary>
        /// Освобождает ресурсы.
        /// </summary>
        /// <param name="disposing">True - если управляемые ресурсы должны быть освобождены;
        /// в противном случае - false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, that is, from an explicit
            // Dispose, and not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases, after the components container, so the base form is torn down
            // last.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IDDTLabel = new Label();
            this.DTNAMELabel = new Label();
            this.DTRULELabel = new Label();
            this.DATEBEGLabel = new Label();
            this.DATEENDLabel = new Label();
            this.DT_SHORT_NAMELabel = new Label();
            this.IsActiveLabel = new Label();
            this.IDDTDbcTextBox = new DbcTextBox();
            this.DTNAMEDbcTextBox = new DbcTextBox();
            this.DTRULEDbcTextBox = new DbcTextBox();
            this.DATEBEGVCLibDateBox = new VCLibDateBox();
            this.DATEENDVCLibDateBox = new VCLibDateBox();
            this.DT_SHORT_NAMEDbcTextBox = new DbcTextBox();
            this.IsActiveDbcCheckBox = new DbcCheckBox();
            this.dbcFilterEditor = new VCLib.Client.dbcFilterEditor();
            this.filterGroupBox = new GroupBox();
            this.panel = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
            this.filterGroupBox.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // IDDTLabel
            // 
            this.IDDTLabel.AutoSize = true;
            this.IDDTLabel.Location = new Point(12, 10);
            this.IDDTLabel.Name = "IDDTLabel";
            this.IDDTLabel.Size = new Size(148, 13);
            this.IDDTLabel.TabIndex = 0;
            this.IDDTLabel.Text = "Код типа диспансеризации:";
            // 
            // DTNAMELabel
            // 
            this.DTNAMELabel.AutoSize = true;
            this.DTNAMELabel.Location = new Point(12, 35);
            this.DTNAMELabel.Name = "DTNAMELabel";
            this.DTNAMELabel.Size = new Size(112, 13);
            this.DTNAMELabel.TabIndex = 2;
            this.DTNAMELabel.Text = "Наименование типа:";
            // 
            // DTRULELabel
            // 
            this.DTRULELabel.AutoSize = true;
            this.DTRULELabel.Location = new Point(12, 60);
            this.DTRULELabel.Name = "DTRULELabel";
            this.DTRULELabel.Size = new Size(197, 13);
            this.DTRULELabel.TabIndex = 4;
            this.DTRULELabel.Text = "Допустимые коды диспансеризации:";
            // 
            // DATEBEGLabel
            // 
            this.DATEBEGLabel.AutoSize = true;
            this.DATEBEGLabel.Location = new Point(12, 85);
            this.DATEBEGLabel.Name = "DATEBEGLabel";
            this.DATEBEGLabel.Size = new Size(74, 13);
            this.DATEBEGLabel.TabIndex = 6;
            this.DATEBEGLabel.Text = "Дата начала:";
            // 
            // DATEENDLabel
            // 
            this.DATEENDLabel.AutoSize = true;
            this.DATEENDLabel.Location = new Point(12, 110);
            this.DATEENDLabel.Name = "DATEENDLabel";
            this.DATEENDLabel.Size = new Size(92, 13);
            this.DATEENDLabel.TabIndex = 8;
            this.DATEENDLabel.Text = "Дата окончания:";
            // 
            // DT_SHORT_NAMELabel
            // 
            this.DT_SHORT_NAMELabel.AutoSize = true;
            this.DT_SHORT_NAMELabel.Location = new Point(12, 135);
            this.DT_SHORT_NAMELabel.Name = "DT_SHORT_NAMELabel";
            this.DT_SHORT_NAMELabel.Size = new Size(161, 13);
            this.DT_SHORT_NAMELabel.TabIndex = 10;
            this.DT_SHORT_NAMELabel.Text = "Короткое наименование типа:";
            // 
            // IsActiveLabel
            // 
            this.IsActiveLabel.AutoSize = true;
            this.IsActiveLabel.Location = new Point(12, 160);
            this.IsActiveLabel.Name = "IsActiveLabel";
            this.IsActiveLabel.Size = new Size(60, 13);
            this.IsActiveLabel.TabIndex = 12;
            this.IsActiveLabel.Text = "Активный:";
            // 
            // IDDTDbcTextBox
            // 
            this.IDDTDbcTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right;
            this.IDDTDbcTextBox.Location = new Point(240, 10);
            this.IDDTDbcTextBox.Name = "IDDTDbcTextBox";
            this.IDDTDbcTextBox.Size = new Size(275, 20);
            this.IDDTDbcTextBox.TabIndex = 1;
            // 
            // DTNAMEDbcTextBox
            // 
            this.DTNAMEDbcTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right;
            this.DTNAMEDbcTextBox.Location = new Point(240, 35);
            this.DTNAMEDbcTextBox.Name = "DTNAMEDbcTextBox";
            this.DTNAMEDbcTextBox.Size = new Size(275, 20);
            this.DTNAMEDbcTextBox.TabIndex = 3;
            // 
            // DTRULEDbcTextBox
            // 
            this.DTRULEDbcTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right;
            this.DTRULEDbcTextBox.Location = new Point(240, 60);
            this.DTRULEDbcTextBox.Name = "DTRULEDbcTextBox";
            this.DTRULEDbcTextBox.Size = new Size(275, 20);
            this.DTRULEDbcTextBox.TabIndex = 5;
            // 
            // DATEBEGVCLibDateBox
            // 
            this.DATEBEGVCLibDateBox.BorderStyle = BorderStyle.Fixed3D;
            this.DATEBEGVCLibDateBox.EditTextInShortDateFromat = true;
            this.DATEBEGVCLibDateBox.Location = new Point(240, 85);
            this.DATEBEGVCLibDateBox.Name = "DATEBEGVCLibDateBox";
            this.DATEBEGVCLibDateBox.Size = new Size(120, 20);
            this.DATEBEGVCLibDateBox.TabIndex = 7;
            // 
            // DATEENDVCLibDateBox
            // 
            this.DATEENDVCLibDateBox.BorderStyle = BorderStyle.Fixed3D;
            this.DATEENDVCLibDateBox.EditTextInShortDateFromat = true;
            this.DATEENDVCLibDateBox.Location = new Point(240, 110);
            this.DATEENDVCLibDateBox.Name = "DATEENDVCLibDateBox";
            this.DATEENDVCLibDateBox.Size = new Size(120, 20);
            this.DATEENDVCLibDateBox.TabIndex = 9;
            // 
            // DT_SHORT_NAMEDbcTextBox
            // 
            this.DT_SHORT_NAMEDbcTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right;
            this.DT_SHORT_NAMEDbcTextBox.Location = new Point(240, 135);
            this.DT_SHORT_NAMEDbcTextBox.Name = "DT_SHORT_NAMEDbcTextBox";
            this.DT_SHORT_NAMEDbcTextBox.Size = new Size(275, 20);
            this.DT_SHORT_NAMEDbcTextBox.TabIndex = 11;
            // 
            // IsActiveDbcCheckBox
            // 
            this.IsActiveDbcCheckBox.AutoSize = true;
            this.IsActiveDbcCheckBox.Location = new Point(240, 160);
            this.IsActiveDbcCheckBox.Name = "IsActiveDbcCheckBox";
            this.IsActiveDbcCheckBox.Size = new Size(15, 14);
            this.IsActiveDbcCheckBox.TabIndex = 13;
            this.IsActiveDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // dbcFilterEditor
            // 
            this.dbcFilterEditor.AllowDrop = true;
            this.dbcFilterEditor.Dock = DockStyle.Fill;
            this.dbcFilterEditor.EntName = null;
            this.dbcFilterEditor.Location = new Point(3, 16);
            this.dbcFilterEditor.Name = "dbcFilterEditor";
            this.dbcFilterEditor.ShowCalculated = false;
            this.dbcFilterEditor.Size = new Size(512, 143);
            this.dbcFilterEditor.TabIndex = 15;
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.dbcFilterEditor);
            this.filterGroupBox.Dock = DockStyle.Fill;
            this.filterGroupBox.Location = new Point(0, 188);
            this.filterGroupBox.Name = "filterGroupBox";
            this.filterGroupBox.Size = new Size(518, 162);
            this.filterGroupBox.TabIndex = 16;
            this.filterGroupBox.TabStop = false;
            this.filterGroupBox.Text = "Фильтр:";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.DTNAMELabel);
            this.panel.Controls.Add(this.DTNAMEDbcTextBox);
            this.panel.Controls.Add(this.DTRULELabel);
            this.panel.Controls.Add(this.DTRULEDbcTextBox);
            this.panel.Controls.Add(this.DATEBEGLabel);
            this.panel.Controls.Add(this.DATEBEGVCLibDateBox);
            this.panel.Controls.Add(this.DATEENDLabel);
            this.panel.Controls.Add(this.DATEENDVCLibDateBox);
            this.panel.Controls.Add(this.DT_SHORT_NAMELabel);
            this.panel.Controls.Add(this.DT_SHORT_NAMEDbcTextBox);
            this.panel.Controls.Add(this.IsActiveLabel);
            this.panel.Controls.Add(this.IsActiveDbcCheckBox);
            this.panel.Dock = DockStyle.Top;
            this.panel.Location = new Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(518, 188);
            this.panel.TabIndex = 0;
            // 
            // V016DisptForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.filterGroupBox);
            this.Controls.Add(this.IDDTLabel);
            this.Controls.Add(this.IDDTDbcTextBox);
            this.Controls.Add(this.panel);
            this.FetchMode = PriteTra.UI.FetchMode.Discard;
            this.MinimumSize = new Size(518, 350);
            this.Name = "V016DisptForm";
            this.Size = new Size(518, 350);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
            this.filterGroupBox.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
    }
}
