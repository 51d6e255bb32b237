// Stand-in for the platform (not in the repository): more of the process that the ISZL client calls: the
// name of the open-form command, the parent and head process, finding a step like a given one, running with a
// callback (the server's answers that ask for a message box are shown first), and the client's handler of
// exceptions (it tells the user).
using System;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;

namespace VCLib.Common
{
    public partial class Process
    {
        /// <summary>The process that opens a form for its object.</summary>
        public const string COMMAND_OPEN_FORM = "COMMAND_OPEN_FORM";

        private static Process FindSuch(Process process, Process sample)
        {
            if (process.Name == sample.Name && SameObject(process.Object, sample.Object))
                return process;
            foreach (var child in process.children)
            {
                var found = FindSuch(child, sample);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static bool SameObject(object a, object b)
        {
            if (a is BaseObject x && b is BaseObject y)
                return x.Description.Name == y.Description.Name && Equals(x.PrimaryKey, y.PrimaryKey);
            return Equals(a, b);
        }

        /// <summary>
        /// Runs the process for the owner window, then gives its output to the callback; an exception goes to the
        /// exception callback (the stand-in runs it at once, on the caller's thread).
        /// </summary>
        public void RunAsync(object owner, Action<Process, ProcessOutput> completed, Action<Exception> failed, object state)
        {
            ProcessOutput output;
            try
            {
                output = Run();
            }
            catch (Exception ex)
            {
                if (failed == null)
                    throw;
                failed(ex);
                return;
            }
            ShowAnswers(owner, output.Values);
            completed?.Invoke(this, output);
        }

        /// <summary>
        /// On the client, after a process ran: the answers that are a "GenerateMessageBoxOnClient" process are shown
        /// as the message box their ClientMessageBoxInfo describes, for the owner window.
        /// </summary>
        public static void ShowAnswers(object owner, System.Collections.IEnumerable answers)
        {
            foreach (var answer in answers.OfType<Process>().Where(p => p.Name == "GenerateMessageBoxOnClient").ToList())
                if (answer.Object is ClientMessageBoxInfo info)
                    MessageBox.Show(owner as IWin32Window, info.Text, info.Caption,
                        (System.Windows.Forms.MessageBoxButtons)(int)info.Buttons, (System.Windows.Forms.MessageBoxIcon)(int)info.Icon);
        }
    }

}
