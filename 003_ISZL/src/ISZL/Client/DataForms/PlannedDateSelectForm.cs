using System;
using System.Windows.Forms;
using PriteTra.UI.Common;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// Picks the planned date of a hospitalisation in a division (by its code, its branch's and its MO's code and
    /// the bed profile): the chosen date is the result, null when it is cancelled.
    /// </summary>
    public class PlannedDateSelectForm : Form, IForm, IResultForm
    {
        private readonly MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1, Dock = DockStyle.Fill };

        public PlannedDateSelectForm(string division, string branch, string mcod, V020_STRUCTURE_BED structureBed)
        {
            Division = division;
            Branch = branch;
            Mcod = mcod;
            StructureBed = structureBed;
            Text = "Выбор плановой даты госпитализации";
            StartPosition = FormStartPosition.CenterParent;
            Width = 320;
            Height = 300;
            calendar.MinDate = DateTime.Today;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "Выбрать" };
            ok.Click += (s, e) =>
            {
                Result = calendar.SelectionStart.Date;
                DialogResult = DialogResult.OK;
                Close();
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(calendar);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        public string Division { get; }
        public string Branch { get; }
        public string Mcod { get; }
        public V020_STRUCTURE_BED StructureBed { get; }

        public object Result { get; private set; }

        public object Data
        {
            get { return Result; }
            set { Result = value; }
        }

        public object SchemaComponent { get; set; }
        public string Context { get; set; }

        /// <summary>A choice dialog edits nothing: it is never locked.</summary>
        public bool ForceReadOnly { get; set; }
    }
}
