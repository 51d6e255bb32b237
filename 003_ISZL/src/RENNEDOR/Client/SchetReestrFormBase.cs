using System.Windows.Forms;

using PriteTra.Expression;
using PriteTra.UI;

using ISZL.Client;

namespace RENNEDOR.Client
{
    /// <summary>
    /// The plain data form of an invoice register object (register, accomplished case, case): one row per
    /// attribute, a caption and its bound control, in a two-column table. Derived forms list their rows in
    /// CustomInitControls through AddText, AddNumber,
    /// AddCheck and AddDate.
    /// </summary>
    public class SchetReestrFormBase : ISZLDataForm
    {
        private readonly TableLayoutPanel table;

        public SchetReestrFormBase()
        {
            table = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 2,
                AutoScroll = true,
                Padding = new Padding(6),
            };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Controls.Add(table);
            ClientSize = new System.Drawing.Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>A text row bound to the attribute.</summary>
        protected DbcTextBox AddText(string caption, ILexem path)
        {
            var box = new DbcTextBox { Dock = DockStyle.Fill };
            AddRow(caption, box, path);
            return box;
        }

        /// <summary>A number row bound to the attribute.</summary>
        protected DbcNumBox AddNumber(string caption, ILexem path)
        {
            var box = new DbcNumBox { Width = 150 };
            AddRow(caption, box, path);
            return box;
        }

        /// <summary>A yes/no row bound to the attribute.</summary>
        protected DbcCheckBox AddCheck(string caption, ILexem path)
        {
            var box = new DbcCheckBox { AutoSize = true };
            AddRow(caption, box, path);
            return box;
        }

        /// <summary>A date row bound to the attribute.</summary>
        protected VCLibDateBox AddDate(string caption, ILexem path)
        {
            var box = new VCLibDateBox { Width = 150 };
            AddRow(caption, box, path);
            return box;
        }

        private void AddRow(string caption, Control control, ILexem path)
        {
            ((IDataControl)control).SetDataPath(path);
            table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount - 1);
            table.Controls.Add(control, 1, table.RowCount - 1);
            Connect((IDataControl)control);
        }
    }
}
