/*
 * Holds static helper state shared by every caller: a per-control flag map that starts null, and a
 * remembered size that starts at zero by zero.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.Helpers {
    public static class ControlHelpers {
        private static Dictionary<Control, bool> controlFlags = null;
        private static Size lastSize = new Size();
    }
}
