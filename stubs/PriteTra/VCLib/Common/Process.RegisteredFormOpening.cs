// Stand-in for the platform (not in the repository): the client opening an object's form that the main window
// registered for its entity (no client module handles its COMMAND_OPEN_FORM): the form's step (a ModForm of the
// object) is queued, the handlers subscribed to the process are told (at AfterExecute they may replace the
// queued steps, refuse by throwing, or answer and stop), then the steps run and show the form.
using System.Linq;
using PriteTra.Common;
using VCLib.Client.UserInterface;

namespace VCLib.Common
{
    public partial class Process
    {
        private bool OpenRegisteredForm(ProcessOutput output)
        {
            var registered = Name == "COMMAND_OPEN_FORM" && Object is BaseObject obj ? MainForm.DataFormFor(obj, GetParameterValue("Context") as string) : null;
            if (registered == null)
                return false;
            Add(VCLib.Processes.UI.OpenFormProcess.Create(new MainForm.ModForm(MainForm.Form, registered.Schema, registered.Name, (BaseObject)Object),
                GetParameterValue("IsCreate") as bool? ?? false, GetParameterValue("Context") as string));
            var notified = Starter.FindNotifyHandlers(this, Name);
            foreach (var stage in new[] { NotifyStage.Prepare, NotifyStage.AfterPrepare, NotifyStage.Execute, NotifyStage.AfterExecute })
            {
                Notify(notified, stage, this, output);
                if (StopProcessing)
                    return true;
            }
            RunChildren(output);
            Notify(notified, NotifyStage.Result, this, output);
            Notify(notified, NotifyStage.Successfully, this, output);
            return true;
        }

        /// <summary>Shows the form the schema registered under the name, on the object.</summary>
        private static bool ShowNamedForm(MainForm.ModForm named)
        {
            var form = NamedForm(named);
            return form != null && PriteTra.UI.StandardListForm.ShowForm(form as PriteTra.UI.Common.IForm);
        }

        /// <summary>The form the schema registered under the name, on the object (null for none).</summary>
        private static VCLib.Client.VCLibDataForm NamedForm(MainForm.ModForm named)
            => named == null ? null : MainForm.DataFormNamed(named.Schema, named.FormName)?.Create(named.Object);
    }
}
