/*
 * Builds a fast-filter strip for hospitalization referrals: a referral number box and a
 * blank/Да/Нет choice for whether a hospitalization is linked. Any edit to either control raises
 * FilterChanged. When the host then calls SetFilters, the control writes one Criteria under its
 * own Name, and only if at least one part is set. Clones and controls made through the interface
 * carry the same Name, so they write to the same filter key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteTra.Expression;
using PriteTra.Common;
using VCLib.Common.UI;
using ISZL.Entities;

namespace ISZL.Client.CustomControls.FilterControls
{
    /// <summary>
    /// Реализует фильтр направлений на госпитализацию: по номеру направления и по наличию госпитализации.
    /// </summary>
    public class HospitalizationReferralFilterControl : UserControl, IFastFilterControl, ICloneable
    {
        private readonly TextBox numberTextBox = new TextBox { Dock = DockStyle.Fill };
        /// <summary>
        /// DropDownList limits the choice to the three items added in the constructor, so
        /// SelectedIndex is 0 (no condition), 1 (Да) or 2 (Нет).
        /// </summary>
        private readonly ComboBox hospitalizedComboBox = new ComboBox { Dock = DockStyle.Right, Width = 80, DropDownStyle = ComboBoxStyle.DropDownList };

        public HospitalizationReferralFilterControl()
        {
            Height = 24;
            Width = 420;
            hospitalizedComboBox.Items.AddRange(new object[] { "", "Да", "Нет" });
            hospitalizedComboBox.SelectedIndex = 0;
            Controls.Add(numberTextBox);
            Controls.Add(new Label { Dock = DockStyle.Left, Width = 110, Text = "Номер направления", TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            Controls.Add(hospitalizedComboBox);
            Controls.Add(new Label { Dock = DockStyle.Right, Width = 110, Text = "Госпитализирован", TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            // TextChanged fires on each character typed, so the host is told of every keystroke,
            // not only when the box loses focus.
            numberTextBox.TextChanged += anyControl_Changed;
            hospitalizedComboBox.SelectedIndexChanged += anyControl_Changed;
        }

        public event FilterChangedEventHandler FilterChanged;

        public void SetFilters(Dictionary<string, ILexem> filters)
        {
            Criteria filter = new Criteria();
            // Номер направления
            if (numberTextBox.Text.Trim().Length > 0)
                filter.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER), new ConstOperand(numberTextBox.Text.Trim())));
            // Наличие госпитализации: "Да" - ссылка заполнена, "Нет" - пуста
            if (hospitalizedComboBox.SelectedIndex > 0)
                filter.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipHospitalization), new ConstOperand(null), hospitalizedComboBox.SelectedIndex == 1));
            // With neither part set, nothing is written and nothing is removed, so an entry
            // already in the dictionary under this Name stays as it was.
            if (filter.Count > 0)
                filters[Name] = filter;
        }

        public object Clone()
        {
            // This copy keeps Name and both typed values, whereas CreateControl returns an empty
            // control that shares only the Name.
            HospitalizationReferralFilterControl result = createHospitalizationReferralFilterControl();
            result.numberTextBox.Text = numberTextBox.Text;
            result.hospitalizedComboBox.SelectedIndex = hospitalizedComboBox.SelectedIndex;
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
            return createHospitalizationReferralFilterControl();
        }

        private HospitalizationReferralFilterControl createHospitalizationReferralFilterControl()
        {
            return new HospitalizationReferralFilterControl { Name = Name };
        }

        private void anyControl_Changed(object sender, EventArgs e)
        {
            FilterChanged?.Invoke(this);
        }
    }
}
