using System.Windows.Forms;

namespace Panels
{
    /// <summary>
    /// A panel holding a form's page of controls (the record editor keeps one beside its tabs): a scrolling
    /// panel that fills its place.
    /// </summary>
    public class PanelForm : Panel
    {
        public PanelForm()
        {
            AutoScroll = true;
            Dock = DockStyle.Fill;
        }
    }
}
