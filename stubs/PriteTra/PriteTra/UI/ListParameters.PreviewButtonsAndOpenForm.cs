// Stand-in for the platform (not in the repository): more of what a standard list is opened with (its preview
// form and buttons), and the data form the standard list opens for an object.
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.Common.UI;

namespace PriteTra.Common.UI
{
    public partial class StandardListFormParameters
    {
        /// <summary>The form that previews the selected object beside the list (a VCLibDataForm type).</summary>
        public Type PreviewForm { get; set; }
        public bool HasButtonExport { get; set; } = true;
        public bool HasButtonReport { get; set; } = true;
        /// <summary>A new object made from the list is selected in it.</summary>
        public bool AutoSelectNewObject { get; set; }
    }
}

namespace PriteTra.UI
{
    public partial class StandardListForm
    {
        /// <summary>The data form of the object: the one the main window registered for its entity, else its automatic one.</summary>
        public static VCLib.Client.VCLibDataForm FormFor(BaseObject obj, string context)
        {
            var form = RegisteredFormOf(obj, context) as VCLib.Client.VCLibDataForm ?? new PriteTra.UI.Common.AutoDataForm { Data = obj };
            form.Context = context;
            return form;
        }
    }
}

namespace PriteTra.Processes.UI
{
    public static partial class OpenFormProcess
    {
        /// <summary>Shows the object's data form (as a dialog) and gives back the object when it was saved.</summary>
        public static object Run(BaseObject obj, bool modal, string context) => Run(obj, modal, context, null, (Path)null);
        public static object Run(BaseObject obj, bool modal) => Run(obj, modal, null, null, (Path)null);

        /// <summary>The same, the path from the owner's object given as a lexem.</summary>
        public static object Run(BaseObject obj, bool modal, string context, object owner, ILexem pathFromOwner)
            => Run(obj, modal, context, owner, pathFromOwner == null ? null : pathFromOwner as Path ?? new Path(pathFromOwner));

        /// <summary>Shows the object's data form as a dialog and gives back what it gives (nothing for no object).</summary>
        public static object OpenModal(object obj, string context = null)
            => obj is BaseObject bo ? Run(bo, true, context, null, (Path)null) : null;

        /// <summary>
        /// The process that opens the object's data form for the owner (as a dialog when modal); its output is
        /// what the form gives (the saved object).
        /// </summary>
        public static Process Create(BaseObject obj, bool modal, string context, object owner, ILexem pathFromOwner = null)
        {
            var process = new ObjectFormProcess(obj, modal, owner, pathFromOwner);
            process.SetParameterValue("Context", context);
            return process;
        }

        private sealed class ObjectFormProcess : Process
        {
            private readonly bool modal;
            private readonly object owner;
            private readonly ILexem pathFromOwner;

            public ObjectFormProcess(BaseObject obj, bool modal, object owner, ILexem pathFromOwner) : base(OpenFormProcess.Name, obj)
            {
                this.modal = modal;
                this.owner = owner;
                this.pathFromOwner = pathFromOwner;
            }

            protected override bool RunBuiltIn(ProcessOutput output)
            {
                if (!modal || !(Object is BaseObject obj))
                    return base.RunBuiltIn(output);
                output[this] = OpenFormProcess.Run(obj, true, GetParameterValue("Context") as string, owner, pathFromOwner);
                return true;
            }
        }
    }
}
