// Stand-in for the platform (not in the repository): the client UI handler's opening of an object's data form.
// COMMAND_OPEN_FORM for an object that no client module gave a form step gets the step of the form the main
// window registered for its entity (a schema's named form, ModForm; subscribers told AfterExecute may replace or
// stop it); that step shows the form on the object. A list's ListCreateProcess, and its COMMAND_CREATE (the entity's
// name, or the object a subscriber put in its place at AfterPrepare; ForceModal: as a dialog), open a new object of
// its entity; COMMAND_DELETE deletes its objects (delete processes, whose notifications may refuse).
using System;
using System.Linq;
using PriteTra.Common;
using VCLib.Client.UserInterface;
using VCLib.Common;

namespace PriteTra.Client
{
    public partial class ClientCommandUIHandler
    {
        public override void Execute(Process process, ProcessOutput processOutput)
        {
            if (process.Name == "COMMAND_DELETE")
            {
                foreach (var bo in process.ExtractProcessObjects<BaseObject>())
                    process.Add(PriteTra.Processes.DeleteProcess.Create(bo));
                return;
            }
            if (process.Name == "ListCreateProcess" || process.Name == "COMMAND_CREATE")
            {
                // A list's "new": a new object of the list's entity, opened in its form in the list's context.
                var open = new Process("COMMAND_OPEN_FORM", process.Object as BaseObject ?? BaseObject.GetInstance((string)process.Object, true));
                open.SetParameterValue("IsCreate", true);
                foreach (var name in new[] { "Context", "ListCustomObject" })
                    open.SetParameterValue(name, process.GetParameterValue(name));
                PriteTra.UI.StandardListForm.OpenDataForm(open, process.GetParameterValue("ForceModal") is true);
                return;
            }
            if (process.Name != "COMMAND_OPEN_FORM")
                return;
            // (A step of a named form, ModForm, is shown by the process itself: Process.RunBuiltIn.)
            if (process.Object is BaseObject obj && process.Count == 0)
            {
                var registered = MainForm.DataFormFor(obj, process.GetParameterValue("Context") as string);
                if (registered != null)
                    process.Add(VCLib.Processes.UI.OpenFormProcess.Create(new MainForm.ModForm(this, registered.Schema, registered.Name, obj),
                        process.GetParameterValue("IsCreate") as bool? ?? false, process.GetParameterValue("Context") as string));
            }
        }
    }
}
