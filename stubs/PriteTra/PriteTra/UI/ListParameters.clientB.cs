// Stand-in for the platform (not in the repository): more of what a standard list is opened with (its preview
// form and buttons), and the data form the standard list opens for an object.
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.Common.UI;

namespace PriteTra.Processes.UI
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
            var form = RegisteredFormOf(obj) as VCLib.Client.VCLibDataForm ?? new PriteTra.UI.Common.AutoDataForm { Data = obj };
            form.Context = context;
            return form;
        }
    }
}
