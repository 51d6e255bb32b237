using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.UI.Common;

namespace ISZL.Client
{
    /// <summary>
    /// A dialog that offers objects to choose one from (double-click or OK); the chosen object is its Result
    /// (and Data), null when it is cancelled. The dialogs that find a division or an amount of beds derive from it.
    /// </summary>
    public class ISZLChoiceForm : Form, IForm, IResultForm
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };

        public ISZLChoiceForm()
        {
            Width = 640;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "Выбрать" };
            ok.Click += (s, e) => Choose();
            list.DoubleClick += (s, e) => Choose();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        /// <summary>The objects offered (asked when the dialog is shown).</summary>
        protected virtual IEnumerable<BaseObject> Candidates() => Enumerable.Empty<BaseObject>();

        /// <summary>The text a candidate is shown with.</summary>
        protected virtual string TextOf(BaseObject obj) => obj.DisplayName;

        /// <summary>The columns the candidates are listed in: each one's header and text (one, untitled: TextOf).</summary>
        protected virtual IEnumerable<KeyValuePair<string, Func<BaseObject, string>>> Columns() =>
            new[] { new KeyValuePair<string, Func<BaseObject, string>>("", TextOf) };

        public object Result { get; protected set; }

        public object Data
        {
            get { return Result; }
            set { Result = value; }
        }

        public object SchemaComponent { get; set; }
        public string Context { get; set; }

        /// <summary>A choice dialog edits nothing: it is never locked.</summary>
        public bool ForceReadOnly { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            list.Items.Clear();
            list.Columns.Clear();
            var columns = Columns().ToList();
            foreach (var column in columns)
                list.Columns.Add(column.Key, 600 / columns.Count);
            foreach (var obj in Candidates())
                list.Items.Add(new ListViewItem(columns.Select(c => c.Value(obj) ?? "").ToArray()) { Tag = obj });
        }

        private void Choose()
        {
            if (list.SelectedItems.Count == 0)
                return;
            Result = list.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
