/*
 * Builds the date-range fast filter for the exchange log from two pickers whose checkboxes decide
 * which ends apply. A change in either picker raises FilterChanged. SetFilters then adds a
 * Criteria on LoggedAt under the Name fixed in the constructor, or adds nothing when both boxes
 * are unchecked. CreateControl and Clone both return a full copy with the checked states and
 * dates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteTra.Expression;
using VCLib.Common.UI;
using ISZL.Entities;

namespace ISZL.Client.CustomControls.FilterControls
{
    /// <summary>
    /// The fast filter of the exchange log (ISZL.INTEGRATION_MESSAGE_LOG): the period the messages were logged in
    /// (LoggedAt, each end optional).
    /// </summary>
    public class MessageLogFiltersControl : UserControl, IFastFilterControl, ICloneable
    {
        private readonly DateTimePicker fromPicker = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Width = 120 };
        private readonly DateTimePicker toPicker = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Width = 120 };

        public MessageLogFiltersControl()
        {
            Name = "MessageLogFilters";
            Height = 30;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(new Label { Text = "Дата с", AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(fromPicker);
            panel.Controls.Add(new Label { Text = "по", AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(toPicker);
            Controls.Add(panel);
            // ValueChanged also fires when a picker's checkbox is toggled, so turning an end on or
            // off raises FilterChanged as well.
            fromPicker.ValueChanged += (s, e) => FilterChanged?.Invoke(this);
            toPicker.ValueChanged += (s, e) => FilterChanged?.Invoke(this);
        }

        public event FilterChangedEventHandler FilterChanged;

        public void SetFilters(Dictionary<string, ILexem> filters)
        {
            var criteria = new Criteria();
            // The time part is cut off, so the bound starts at midnight and the whole first day is
            // included.
            if (fromPicker.Checked)
                criteria.Add(new Criterion(new Path(INTEGRATION_MESSAGE_LOG.siaLoggedAt), new ConstOperand(fromPicker.Value.Date), CriterionOperator.GreaterOrEqual));
            // The upper end is exclusive at midnight after the chosen day: picking day D gives
            // LoggedAt < D+1 at 00:00, so messages logged at any time on D are kept.
            if (toPicker.Checked)
                criteria.Add(new Criterion(new Path(INTEGRATION_MESSAGE_LOG.siaLoggedAt), new ConstOperand(toPicker.Value.Date.AddDays(1)), CriterionOperator.Less));
            if (criteria.Count > 0)
                filters[Name] = criteria;
        }

        IFastFilterControl IFastFilterControl.CreateControl() => (IFastFilterControl)Clone();

        public object Clone()
        {
            var copy = new MessageLogFiltersControl();
            copy.fromPicker.Checked = fromPicker.Checked;
            copy.fromPicker.Value = fromPicker.Value;
            copy.toPicker.Checked = toPicker.Checked;
            copy.toPicker.Value = toPicker.Value;
            return copy;
        }

        public void DisposeControl()
        {
            Dispose();
        }
    }
}
