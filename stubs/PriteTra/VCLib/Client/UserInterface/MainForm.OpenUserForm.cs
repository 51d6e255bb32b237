// Stand-in for the platform (not in the repository): more of the client's main window that the ISZL client
// calls: the open main window and opening a user form (a form, or a control such as a tree list, in a window
// of its own), modal or not, giving back what the form gives.
using System.Linq;
using System.Windows.Forms;

namespace VCLib.Client.UserInterface
{
    public partial class MainForm
    {

        /// <summary>
        /// Shows a user form: a Form as it is, a control (a BaseForm) in a window of its own with its caption;
        /// modal when asked. The remaining arguments (layout, docking and state settings) are not used here.
        /// </summary>
        public UserFormResult OpenUserForm(object userForm, object parameters, PriteTra.UI.Common.IForm owner, bool modal,
            object p5, object p6, object p7, object p8, object p9)
        {
            var window = userForm as System.Windows.Forms.Form;
            if (window == null && userForm is Control control)
            {
                window = new System.Windows.Forms.Form
                {
                    Text = (control as PriteTra.UI.BaseForm)?.Caption ?? control.Text,
                    Width = 900,
                    Height = 600,
                    StartPosition = FormStartPosition.CenterParent,
                };
                control.Dock = DockStyle.Fill;
                window.Controls.Add(control);
            }
            if (window == null)
                return null;
            if (modal)
                window.ShowDialog(owner as IWin32Window ?? this);
            else
                window.Show(this);
            return new UserFormResult(userForm);
        }

        /// <summary>The user form shown, and what it gives back.</summary>
        public class UserFormResult
        {
            public UserFormResult(object form)
            {
                Form = form;
            }

            public object Form { get; }

            public object Data => (Form as PriteTra.UI.BaseForm)?.Data ?? (Form as PriteTra.UI.Common.IForm)?.Data;
        }
    }
}
