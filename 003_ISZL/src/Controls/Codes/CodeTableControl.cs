using System.Windows.Forms;

namespace Controls.Codes
{
    /// <summary>
    /// A table of codes shown on a data form (the forms keep one as a validator or code table); CodeTableBase
    /// derives from it and adds its shared character map. A plain list with a code and a name column.
    /// </summary>
    public class CodeTableControl : UserControl
    {
        private readonly ListView list;

        public CodeTableControl()
        {
            list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("Код");
            list.Columns.Add("Наименование");
            Controls.Add(list);
        }

        /// <summary>Adds a row with its code and name.</summary>
        public void AddCode(string code, string name)
        {
            list.Items.Add(new ListViewItem(new[] { code, name }));
        }

        /// <summary>The code of the selected row (null when none is selected).</summary>
        public string SelectedCode
        {
            get { return list.SelectedItems.Count > 0 ? list.SelectedItems[0].Text : null; }
        }
    }
}
