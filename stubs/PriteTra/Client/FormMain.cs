// Stand-in for the platform's client shell (not in the repository): the client program's main window.
// It stays an empty window until the client schemas are brought into the build.
using System.Windows.Forms;

namespace Client
{
    public class FormMain : Form
    {
        public FormMain()
        {
            Text = "PriteTra.Client";
            Width = 800;
            Height = 600;
        }
    }
}
