using System;
using PriteTra.Common;
using PriteTra.Expression;

namespace PriteTra.UI
{
    /// <summary>
    /// The date box as the form's binding sees it: the path it was given, and reading the value of the form's
    /// object (the box shows the object's date at its path; an edit already writes it to the object).
    /// </summary>
    public partial class ISZLDateBox3
    {
        private EventHandler valueChanged;

        ILexem IDataControl.DataPath => DataPath;

        void IDataControl.SetDataPath(ILexem path)
        {
            _dc.DataPath = path == null ? null : path as Path ?? new Path(path);
        }

        void IDataControl.ReadValue(BaseObject obj)
        {
            DataObject = obj;
            RefreshData();
            valueChanged?.Invoke(this, EventArgs.Empty);
        }

        void IDataControl.WriteValue(BaseObject obj)
        {
        }

        event EventHandler IDataControl.ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }
    }
}
