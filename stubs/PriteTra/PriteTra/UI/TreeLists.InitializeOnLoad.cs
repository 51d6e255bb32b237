// Stand-in for the platform (not in the repository): the tree list sets itself up (Initialize: its descriptions
// and roots) when it is first shown.
using System;

namespace PriteTra.UI
{
    public partial class VCLibTreeListControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Initialize();
        }
    }
}
