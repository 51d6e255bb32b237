using System.Windows.Forms;

namespace Dialogs.DatePrompt
{
    /// <summary>
    /// Simple form to pick a date.
    /// </summary>
    public partial class DatePromptForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button okButton;
        private Button cancelButton;
        private DateTimePicker datePicker;
        private Label label1;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatePromptForm"/> class.
        /// </summary>
        public DatePromptForm()
        {
            InitializeComponent();

            // Assigned after InitializeComponent so it overrides the designer's value. A
            // DateTimePicker throws if this date falls outside its MinDate..MaxDate range.
            this.datePicker.Value = VCLib.Common.VCLibFunctions.dbminDate();
        }
    }
}
