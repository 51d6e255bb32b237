using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Launcher
{
    internal partial class Launcher2
    {
        // net48 has no Application.SetDefaultFont: the font is kept here and given to each window the
        // launcher runs, whose controls inherit it.
        private static Font defaultFont;

        /// <summary>
        /// Reports an error the launcher caught: with logging on it is appended to unhandle.log beside the
        /// executable, and the user is shown its message. The program then goes on to its normal exit.
        /// </summary>
        internal static void HandleException(Exception exception)
        {
            if (Launcher2.logUnhandledExceptions)
            {
                string logPath = Path.Combine(Application.StartupPath, "unhandle.log");
                File.AppendAllText(logPath, String.Format("Handled exception: {0}{1}", exception, Environment.NewLine));
            }
            MessageBox.Show(exception.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private static void SetDefaultFont(Font font)
        {
            Launcher2.defaultFont = font;
        }

        private static Form WithDefaultFont(Form form)
        {
            if (Launcher2.defaultFont != null)
                form.Font = Launcher2.defaultFont;
            return form;
        }

        // net48 has no Application.SetHighDpiMode: on Windows the process is made system DPI aware
        // directly; elsewhere there is nothing to set.
        private static void SetHighDpiMode()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetProcessDPIAware();
        }

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();
    }
}
