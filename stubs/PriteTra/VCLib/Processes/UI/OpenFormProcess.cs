// Stand-in for the platform (not in the repository): the client processes that open an object's data
// form ("COMMAND_OPEN_FORM", the object and whether it is being created) and an entity's list form to
// create one ("ListCreateProcess"); the client's handlers answer them. Run shows a form itself.
using PriteTra.Common;
using VCLib.Common;

namespace VCLib.Processes.UI
{
    public static class OpenFormProcess
    {
        public const string Name = "COMMAND_OPEN_FORM";

        public static Process Create(BaseObject obj, bool isCreate = false, string context = null)
        {
            var process = new Process(Name, obj);
            process.SetParameterValue("IsCreate", isCreate);
            process.SetParameterValue("Context", context);
            return process;
        }

        /// <summary>Shows the form (as a dialog when modal) and gives back its result (IResultForm), if any.</summary>
        public static object Run(System.Windows.Forms.Form form, bool modal)
        {
            if (modal)
                form.ShowDialog();
            else
                form.Show();
            return (form as PriteTra.UI.Common.IResultForm)?.Result;
        }
    }
}

namespace PriteTra.Processes.UI
{
    public static partial class ListCreateProcess
    {
        public const string Name = "ListCreateProcess";

        public static Process Create(string entity, bool isEditForm = false, string context = null)
        {
            var process = new Process(Name, entity);
            process.SetParameterValue("IsEditForm", isEditForm);
            process.SetParameterValue("Context", context);
            return process;
        }
    }
}
