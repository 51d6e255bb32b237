/*
 * Edits a VIOLATION record through two text boxes, one bound to its siaCode path and one to its
 * siaName path, both set up in CustomInitControls.
 */
using System.Windows.Forms;
using ISZL.Entities;
using ISZL.Client.Common;
using PriteTra.UI;

namespace ISZL.Client
{
    public partial class ViolationForm : ISZLDataForm
    {
        private VIOLATION Violation { get { return (VIOLATION)DataObjectAtPath; } }

        public ViolationForm()
        {
            InitializeComponent();
        }

        protected override void CustomInitControls()
        {
            // Each box gets its data path set before it is passed to Connect.
            CodeDbcTextBox.SetDataPath(VIOLATION.siaCode);
            Connect(CodeDbcTextBox);
            NameDbcTextBox.SetDataPath(VIOLATION.siaName);
            Connect(NameDbcTextBox);
        }
    }
}
