using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Common.UI;
using PriteTra.Expression;
using PriteTra.Common;
using ISZL.Entities;

namespace ISZL.Client.CustomControls.FilterControls
{
    /// <summary>
    /// Реализует фильтр по МО пребывания и страховой МО.
    /// </summary>
    public partial class CommonMoSmoFilterControl : UserControl, IFastFilterControl, ICloneable
    {
        /// <summary>
        /// Label shown by default for the MO picker; SourceMoName is an alternative caption a host
        /// can assign through MoName.
        /// </summary>
        public const string DefaultMoName = "Мед. организация";
        public const string SourceMoName = "МО, направившая";

        public CommonMoSmoFilterControl()
        {
            InitializeComponent();
            // Overrides the designer caption so the label always starts from the constant and
            // stays in step with any change to it.
            MoName = DefaultMoName;
        }

        /// <summary>
        /// Выражение, указывающее лексему, по которой проходит фильтрация по МО.
        /// </summary>
        public Lexem MoLexem { get; set; }
        /// <summary>
        /// Выражение, указывающее лексему, по которой проходит фильтрация по страховой МО.
        /// </summary>
        public Lexem SmoLexem { get; set; }
        /// <summary>
        /// Константное условие фильтрации по МО.
        /// </summary>
        public Lexem MoPermanentLexem { get; set; }
        /// <summary>
        /// Константное условие фильтрации по страховой МО.
        /// </summary>
        public Lexem SmoPermanentLexem { get; set; }

        /// <summary>
        /// Ограничение допустимого выбора для СПО МО.
        /// </summary>
        public Lexem MoSelectHiddenFilter { get; set; }
        /// <summary>
        /// Ограничение допустимого выбора для СПО страховой МО.
        /// </summary>
        public Lexem SmoSelectHiddenFilter { get; set; }

        /// <summary>
        /// МО, оказавшая помощь, по умолчанию.
        /// </summary>
        public F003_MO Mo { get; set; }
        /// <summary>
        /// Страховая МО, по умолчанию.
        /// </summary>
        public F002_SMO Smo { get; set; }

        /// <summary>
        /// Название выбора МО.
        /// </summary>
        public string MoName 
        { 
            get 
            {
                // MoName stores nothing of its own: it reads and writes the label text, so a
                // caption set on one instance is carried to copies through
                // createCommonMoSmoFilterControl.
                return moLabel.Text;
            }
            set
            {
                moLabel.Text = value;
            }
        }

        /// <summary>
        /// Событие, оповещающее о необходимости обновить данные в таблице.
        /// </summary>
        public event FilterChangedEventHandler FilterChanged;

        /// <summary>
        /// Клонирование элемента управления.
        /// </summary>
        /// <returns>Новый объект, являющийся копией объекта.</returns>
        public object Clone()
        {
            // Configuration comes from the factory, so fixed defaults and read-only state are
            // applied first; the current selections are then copied over them.
            CommonMoSmoFilterControl result = createCommonMoSmoFilterControl();
            result.moLinkBox.SelectedObject = this.moLinkBox.SelectedObject;
            result.smoLinkBox.SelectedObject = this.smoLinkBox.SelectedObject;
            return result;
        }

        /// <summary>
        /// Если в элементе управления подписываются внешние обработчики событий, то его Dispose нужно вызывать в явном виде.
        /// </summary>
        public void DisposeControl()
        {
            this.Dispose();
        }

        /// <summary>
        /// Сформировать ограничивающий фильтр.
        /// </summary>
        /// <param name="filters">Фильтры таблицы.</param>
        public void SetFilters(Dictionary<string, ILexem> filters)
        {
            Criteria filter = new Criteria();

            // A criterion is added only when there is both a selection and a lexem to compare it
            // with; a selection with a null MoLexem is silently ignored.
            if (this.moLinkBox.SelectedObject != null && MoLexem != null)
            {
                filter.Add(new Criterion(MoLexem, new BaseObjectOperand(this.moLinkBox.SelectedObject)));
            }

            if (this.smoLinkBox.SelectedObject != null && SmoLexem != null)
            {
                filter.Add(new Criterion(SmoLexem, new BaseObjectOperand(this.smoLinkBox.SelectedObject)));
            }

            // Permanent conditions are added whatever the user picked, so they still apply when
            // both pickers are empty.
            if (MoPermanentLexem != null) filter.Add(MoPermanentLexem);
            if (SmoPermanentLexem != null) filter.Add(SmoPermanentLexem);

            // With nothing selected and no permanent conditions, the entry under Name is left as
            // it was: an earlier filter for this key is not removed.
            if (filter.Count > 0)
            {
                filters[Name] = filter;
            }
        }

        #region IFastFilterControl Members

        IFastFilterControl IFastFilterControl.CreateControl()
        {
            return createCommonMoSmoFilterControl();
        }

        /// <summary>
        /// Builds a fresh control with the same configuration but no user selection. Entity and
        /// HiddenFilter must be set before SelectedObject so the picker knows what kind of object
        /// it holds and which choices are allowed.
        /// </summary>
        private CommonMoSmoFilterControl createCommonMoSmoFilterControl()
        {
            CommonMoSmoFilterControl result = new CommonMoSmoFilterControl();
            result.MoLexem = this.MoLexem;
            result.SmoLexem = this.SmoLexem;
            result.MoSelectHiddenFilter = this.MoSelectHiddenFilter;
            result.SmoSelectHiddenFilter = this.SmoSelectHiddenFilter;
            result.Mo = this.Mo;
            result.Smo = this.Smo;
            result.MoName = this.MoName;
            result.MoPermanentLexem = this.MoPermanentLexem;
            result.SmoPermanentLexem = this.SmoPermanentLexem;

            result.moLinkBox.Entity = F003_MO.EntityFullName;
            result.moLinkBox.HiddenFilter = result.MoSelectHiddenFilter;
            result.smoLinkBox.Entity = F002_SMO.EntityFullName;
            result.smoLinkBox.HiddenFilter = result.SmoSelectHiddenFilter;

            // A fixed default MO is preset and locked, so the user cannot widen the filter past
            // it. A clone of the default is used, so the picker is not handed the Mo instance
            // itself.
            if (result.Mo != null)
            {
                result.moLinkBox.SelectedObject = result.Mo.Clone();
                result.moLinkBox.ForceReadOnly = true;
            }
            if (result.Smo != null)
            {
                result.smoLinkBox.SelectedObject = result.Smo.Clone();
                result.smoLinkBox.ForceReadOnly = true;
            }

            return result;
        }

        #endregion IFastFilterControl Members

        /// <summary>
        /// Обработчик изменения выбора поля "МО пребывания" или "Страховая МО" в фильтрах.
        /// </summary>
        private void allLinkBox_OnEdited(object sender, EventArgs e)
        {
            // Raised only when something is subscribed; the table is expected to call SetFilters
            // again in response.
            if (FilterChanged != null)
            {
                FilterChanged(this);
            }
        }
    }
}
