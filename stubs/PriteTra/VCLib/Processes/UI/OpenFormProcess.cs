// Stand-in for the platform (not in the repository): the client processes that open an object's data
// form ("COMMAND_OPEN_FORM", the object and whether it is being created) and an entity's list form to
// create one ("ListCreateProcess"); the client's handlers answer them.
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
    }
}

namespace PriteTra.Processes.UI
{
    public static class ListCreateProcess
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
