/*
 * Edits one gender-age group record: its name, a sex classifier link, an age range and an active
 * flag. InitializeComponent creates and places the controls. CustomInitControls binds each editor
 * to its GENDER_AGE_GROUP attribute path and passes it to Connect, in the same order as the
 * editors' tab indexes.
 */
using System.Windows.Forms;
using PriteTra.Repository;
using PriteTra.UI.Common;
using VCLib.Entities;
using VCLib.Client;

namespace ISZL.Client
{
    /// <summary>
    /// Форма предназначена для просмотра и редактирования записи о половозрастной группе.
    /// </summary>
    public class GenderAgeGroupForm : ISZLDataForm
    {
        // Получение объекта данных.
        private ISZL.Entities.GENDER_AGE_GROUP GenderAgeGroup
        {
            // Casts the bound object to GENDER_AGE_GROUP, so an object of any other type raises
            // InvalidCastException.
            get { return (ISZL.Entities.GENDER_AGE_GROUP)DataObjectAtPath; }
        }

        // Поле - наименование половозрастной группы.
        private PriteTra.UI.DbcTextBox NameDbcTextBox;

        /// <summary>
        /// Конструктор формы.
        /// </summary>
        public GenderAgeGroupForm()
        {
            InitializeComponent();
        }

        // Выполняет окончательную инициализацию формы - размещает редакторы  данных на форме
        protected override void CustomInitControls()
        {
            // Инициализация поля - наименование половозрастной группы.
            NameDbcTextBox.SetDataPath(ISZL.Entities.GENDER_AGE_GROUP.siaName);
            Connect(NameDbcTextBox);

            // Инициализация поля - классификатор пола застрахованного.
            V005SexVCLibLinkBox.SetDataPath(ISZL.Entities.GENDER_AGE_GROUP.sipV005Sex);
            Connect(V005SexVCLibLinkBox);

            // Инициализация поля - возраст от.
            AgeFromISZLNumBox.SetDataPath(ISZL.Entities.GENDER_AGE_GROUP.siaAgeFrom);
            // Both age boxes share the same limits of 0 to 100, which are set in
            // InitializeComponent.
            Connect(AgeFromISZLNumBox);

            // Инициализация поля - возраст до.
            AgeToISZLNumBox.SetDataPath(ISZL.Entities.GENDER_AGE_GROUP.siaAgeTo);
            Connect(AgeToISZLNumBox);

            // Инициализация поля - является ли запись активной.
            IsActiveDbcCheckBox.SetDataPath(ISZL.Entities.GENDER_AGE_GROUP.siaIsActive);
            // The check box carries its own caption, so IsActiveLabel keeps empty text and zero
            // width.
            Connect(IsActiveDbcCheckBox);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Инициализация компонента

        /// <summary>
        /// Age limits are built from decimal bit arrays. {100,0,0,0} means low word 100, high words
        /// 0 and scale 0, which gives 100, and {0,0,0,0} gives 0. Both age boxes start with Editing
        /// set to false.
        /// </summary>
        private void InitializeComponent()
        {
            this.NameLabel = new System.Windows.Forms.Label();
            this.V005SexLabel = new System.Windows.Forms.Label();
            this.AgeFromLabel = new System.Windows.Forms.Label();
            this.AgeToLabel = new System.Windows.Forms.Label();
            this.IsActiveLabel = new System.Windows.Forms.Label();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.V005SexVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.AgeFromISZLNumBox = new PriteTra.UI.ISZLNumBox();
            this.AgeToISZLNumBox = new PriteTra.UI.ISZLNumBox();
            this.IsActiveDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(12, 10);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(86, 13);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Наименование:";
            // 
            // V005SexLabel
            // 
            this.V005SexLabel.AutoSize = true;
            this.V005SexLabel.Location = new System.Drawing.Point(12, 35);
            this.V005SexLabel.Name = "V005SexLabel";
            this.V005SexLabel.Size = new System.Drawing.Size(207, 13);
            this.V005SexLabel.TabIndex = 2;
            this.V005SexLabel.Text = "Классификатор пола застрахованного:";
            // 
            // AgeFromLabel
            // 
            this.AgeFromLabel.AutoSize = true;
            this.AgeFromLabel.Location = new System.Drawing.Point(12, 60);
            this.AgeFromLabel.Name = "AgeFromLabel";
            this.AgeFromLabel.Size = new System.Drawing.Size(66, 13);
            this.AgeFromLabel.TabIndex = 4;
            this.AgeFromLabel.Text = "Возраст от:";
            // 
            // AgeToLabel
            // 
            this.AgeToLabel.AutoSize = true;
            this.AgeToLabel.Location = new System.Drawing.Point(12, 85);
            this.AgeToLabel.Name = "AgeToLabel";
            this.AgeToLabel.Size = new System.Drawing.Size(67, 13);
            this.AgeToLabel.TabIndex = 6;
            this.AgeToLabel.Text = "Возраст по:";
            // 
            // IsActiveLabel
            // 
            this.IsActiveLabel.AutoSize = true;
            this.IsActiveLabel.Location = new System.Drawing.Point(12, 110);
            this.IsActiveLabel.Name = "IsActiveLabel";
            this.IsActiveLabel.Size = new System.Drawing.Size(0, 13);
            this.IsActiveLabel.TabIndex = 8;
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(240, 10);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.NameDbcTextBox.TabIndex = 1;
            // 
            // V005SexVCLibLinkBox
            // 
            this.V005SexVCLibLinkBox.AllowDrop = true;
            this.V005SexVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.V005SexVCLibLinkBox.EnteredText = "";
            this.V005SexVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.V005SexVCLibLinkBox.Location = new System.Drawing.Point(240, 35);
            this.V005SexVCLibLinkBox.Name = "V005SexVCLibLinkBox";
            this.V005SexVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.V005SexVCLibLinkBox.TabIndex = 3;
            // 
            // AgeFromISZLNumBox
            // 
            this.AgeFromISZLNumBox.Editing = false;
            this.AgeFromISZLNumBox.Location = new System.Drawing.Point(240, 60);
            this.AgeFromISZLNumBox.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.AgeFromISZLNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AgeFromISZLNumBox.Name = "AgeFromISZLNumBox";
            this.AgeFromISZLNumBox.Size = new System.Drawing.Size(224, 20);
            this.AgeFromISZLNumBox.TabIndex = 5;
            // 
            // AgeToISZLNumBox
            // 
            this.AgeToISZLNumBox.Editing = false;
            this.AgeToISZLNumBox.Location = new System.Drawing.Point(240, 85);
            this.AgeToISZLNumBox.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.AgeToISZLNumBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AgeToISZLNumBox.Name = "AgeToISZLNumBox";
            this.AgeToISZLNumBox.Size = new System.Drawing.Size(224, 20);
            this.AgeToISZLNumBox.TabIndex = 7;
            // 
            // IsActiveDbcCheckBox
            // 
            this.IsActiveDbcCheckBox.AutoSize = true;
            this.IsActiveDbcCheckBox.Location = new System.Drawing.Point(240, 110);
            this.IsActiveDbcCheckBox.Name = "IsActiveDbcCheckBox";
            this.IsActiveDbcCheckBox.Size = new System.Drawing.Size(68, 17);
            this.IsActiveDbcCheckBox.TabIndex = 9;
            this.IsActiveDbcCheckBox.Text = "Активно";
            this.IsActiveDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // GenderAgeGroupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.V005SexLabel);
            this.Controls.Add(this.V005SexVCLibLinkBox);
            this.Controls.Add(this.AgeFromLabel);
            this.Controls.Add(this.AgeFromISZLNumBox);
            this.Controls.Add(this.AgeToLabel);
            this.Controls.Add(this.AgeToISZLNumBox);
            this.Controls.Add(this.IsActiveLabel);
            this.Controls.Add(this.IsActiveDbcCheckBox);
            this.FetchMode = PriteTra.UI.FetchMode.Default;
            this.Name = "GenderAgeGroupForm";
            this.Size = new System.Drawing.Size(490, 160);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        // Метка для поля - наименование половозрастной группы.
        private System.Windows.Forms.Label NameLabel;

        // Метка для поля - классификатор пола застрахованного.
        private System.Windows.Forms.Label V005SexLabel;

        // Поле - классификатор пола застрахованного.
        private PriteTra.UI.VCLibLinkBox V005SexVCLibLinkBox;

        // Метка для поля - возраст от.
        private System.Windows.Forms.Label AgeFromLabel;

        // Поле - возраст от.
        private PriteTra.UI.ISZLNumBox AgeFromISZLNumBox;

        // Метка для поля - возраст до.
        private System.Windows.Forms.Label AgeToLabel;

        // Поле - возраст до.
        private PriteTra.UI.ISZLNumBox AgeToISZLNumBox;

        // Метка для поля - является ли запись активной.
        private System.Windows.Forms.Label IsActiveLabel;

        // Поле - является ли запись активной.
        private PriteTra.UI.DbcCheckBox IsActiveDbcCheckBox;
    }
}
