// Stand-in for the platform (not in the repository): the client's handler of UI commands (opening lists and
// forms on the client), which a schema derives from to open its own list controls (forms: ClientCommandUIHandler.OpenFormCreateDelete.cs).
using System.Collections;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using VCLib.Common;

namespace PriteTra.Client
{
    public partial class ClientCommandUIHandler : BaseHandler
    {
        /// <summary>The tree list control types (System.Type) by the entity they show; none registered here.</summary>
        protected Hashtable TreeListControls { get; } = new Hashtable();

        public override System.Collections.Generic.List<ProcessKey> GetProcessKeys()
        {
            return new System.Collections.Generic.List<ProcessKey> { new ProcessKey("COMMAND_OPEN_LIST", null), new ProcessKey("COMMAND_OPEN_FORM", null), new ProcessKey("ListCreateProcess", null),
                new ProcessKey("COMMAND_CREATE", null), new ProcessKey("COMMAND_DELETE", null) };
        }

        /// <summary>Opens the standard list of COMMAND_OPEN_LIST (its object: an entity name or list parameters).</summary>
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            if (process.Name != "COMMAND_OPEN_LIST")
                return;
            var parameters = process.Object as StandardListFormParameters;
            if (parameters == null && process.Object is string entity)
                parameters = new StandardListFormParameters { Entity = entity, Caption = BaseObject.GetObjectDescription(entity).Description };
            if (parameters != null)
                processOutput[process] = PriteTra.UI.StandardListForm.Open(parameters);
            process.SendOnServer = false;
        }
    }
}
