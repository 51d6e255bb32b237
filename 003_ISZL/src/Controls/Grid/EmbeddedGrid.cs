using System.Windows.Forms;

namespace Controls.Grid
{
    /// <summary>
    /// A grid embedded in a data form (the contract and tender forms hold their rows in it): a DataGridView that
    /// fills its place and lets the form add, edit and delete rows in place.
    /// </summary>
    public class EmbeddedGrid : DataGridView
    {
        public EmbeddedGrid()
        {
            AllowUserToAddRows = true;
            AllowUserToDeleteRows = true;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
    }
}
