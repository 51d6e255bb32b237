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
    /// Реализует фильтр по целевой МО (МО, в которую направлен или где пребывает пациент) списка EntityName.
    /// </summary>
    public class TargetMOFilterControl : UserControl, IFastFilterControl, ICloneable
    {
        public const string DefaultMoName = "МО назначения";

        private readonly Label moLabel = new Label { Dock = DockStyle.Left, Width = 110, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly LinkBox moLinkBox = new LinkBox { Dock = DockStyle.Fill };

        public TargetMOFilterControl()
        {
            Height = 24;
            Width = 360;
            moLabel.Text = DefaultMoName;
            moLinkBox.Entity = F003_MO.EntityFullName;
            Controls.Add(moLinkBox);
            Controls.Add(moLabel);
            moLinkBox.OnEdited += moLinkBox_OnEdited;
        }

        public event FilterChangedEventHandler FilterChanged;

        /// <summary>
        /// Выражение, указывающее лексему, по которой проходит фильтрация по целевой МО.
        /// </summary>
        public Lexem MoLexem { get; set; }

        /// <summary>
        /// Сущность списка, к которому относится фильтр.
        /// </summary>
        public string EntityName { get; set; }

        /// <summary>
        /// Ограничение допустимого выбора МО.
        /// </summary>
        public Lexem MoSelectHiddenFilter { get; set; }

        /// <summary>
        /// Название выбора МО.
        /// </summary>
        public string MoName
        {
            get { return moLabel.Text; }
            set { moLabel.Text = value; }
        }

        public void SetFilters(Dictionary<string, ILexem> filters)
        {
            if (moLinkBox.SelectedObject != null && MoLexem != null)
                filters[Name] = new Criterion(MoLexem, new BaseObjectOperand(moLinkBox.SelectedObject));
        }

        public object Clone()
        {
            TargetMOFilterControl result = createTargetMOFilterControl();
            result.moLinkBox.SelectedObject = moLinkBox.SelectedObject;
            return result;
        }

        /// <summary>
        /// Если в элементе управления подписываются внешние обработчики событий, то его Dispose нужно вызывать в явном виде.
        /// </summary>
        public void DisposeControl()
        {
            Dispose();
        }

        IFastFilterControl IFastFilterControl.CreateControl()
        {
            return createTargetMOFilterControl();
        }

        private TargetMOFilterControl createTargetMOFilterControl()
        {
            TargetMOFilterControl result = new TargetMOFilterControl();
            result.Name = Name;
            result.MoLexem = MoLexem;
            result.EntityName = EntityName;
            result.MoSelectHiddenFilter = MoSelectHiddenFilter;
            result.MoName = MoName;
            result.moLinkBox.HiddenFilter = MoSelectHiddenFilter;
            return result;
        }

        /// <summary>
        /// Обработчик изменения выбора МО.
        /// </summary>
        private void moLinkBox_OnEdited(object sender, EventArgs e)
        {
            FilterChanged?.Invoke(this);
        }
    }
}
