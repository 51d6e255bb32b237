// Stand-in for the platform (not in the repository): opening an object's data form from a bound control.
using PriteTra.Common;
using PriteTra.Expression;

namespace VCLib.Processes.UI
{
    public static partial class OpenFormProcess
    {
        /// <summary>The open-form process for a form descriptor (e.g. a schema's named form for an object).</summary>
        public static VCLib.Common.Process Create(object form, bool isCreate, string context = null)
        {
            var process = new VCLib.Common.Process(Name, form);
            process.SetParameterValue("IsCreate", isCreate);
            process.SetParameterValue("Context", context);
            return process;
        }

        /// <summary>Opens the object's data form in the context (its owner: the form the control is on) and gives
        /// back the object.</summary>
        public static object Run(BaseObject obj, bool modal, string context, object owner, Path pathFromOwner)
        {
            PriteTra.UI.StandardListForm.OpenDataForm(obj, context, owner as System.Windows.Forms.Form);
            return obj;
        }
    }
}

namespace PriteTra.Processes.UI
{
    public static partial class ListCreateProcess
    {
        /// <summary>The process that creates an object of the entity from a list (modal or not; owner: the list).</summary>
        public static VCLib.Common.Process Create(string entity, bool modal, string context, object owner)
        {
            var process = Create(entity, false, context);
            process.SetParameterValue("Modal", modal);
            process.SetParameterValue("Owner", owner);
            return process;
        }
    }
}
