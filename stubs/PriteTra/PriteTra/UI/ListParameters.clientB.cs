// Stand-in for the platform (not in the repository): more of what a standard list is opened with (its fast
// filter controls, preview form, buttons and search behaviour), the fast filter control contract, and the
// client processes that open a form for an object or a form (modal or not) and give back its result.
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
        /// <summary>The list keeps its state (columns, filter) between openings.</summary>
        public bool SaveListState { get; set; } = true;
        /// <summary>The fast filters shown above the list.</summary>
        public List<IFastFilterControl> FilterControls { get; set; } = new List<IFastFilterControl>();
        /// <summary>The form that previews the selected object beside the list (a VCLibDataForm type).</summary>
        public Type PreviewForm { get; set; }
        /// <summary>The list closes when an object is chosen (it gives the object back).</summary>
        public bool CloseOnSelect { get; set; }
        /// <summary>The condition the list shows its objects by first (the user may drop it).</summary>
        public ILexem PreferedFilterLexem { get; set; }
        public bool HasButtonExport { get; set; } = true;
        public bool HasButtonReport { get; set; } = true;
        public bool ShowFilterBar { get; set; } = true;
        /// <summary>A new object made from the list is selected in it.</summary>
        public bool AutoSelectNewObject { get; set; }
        /// <summary>The list does not search when it opens (the user starts the search).</summary>
        public bool PreventFirstSearch { get; set; }
        /// <summary>What is fetched of the listed objects.</summary>
        public PathsCollection FetchAttributes { get; set; } = new PathsCollection();
        /// <summary>An object the list's caller passes to its forms.</summary>
        public object CustomObject { get; set; }
    }
}

namespace VCLib.Common.UI
{
    public delegate void FilterChangedEventHandler(IFastFilterControl sender);

    /// <summary>A fast filter of a standard list: it sets its conditions into the list's filters and tells when they change.</summary>
    public interface IFastFilterControl
    {
        event FilterChangedEventHandler FilterChanged;

        /// <summary>Puts the filter's conditions into the filters, by the filter's name.</summary>
        void SetFilters(Dictionary<string, ILexem> filters);

        /// <summary>A new control of the same filter (each list gets its own).</summary>
        IFastFilterControl CreateControl();

        void DisposeControl();
    }
}

namespace PriteTra.Processes.UI
{
    /// <summary>
    /// Opening a form on the client: for an object (COMMAND_OPEN_FORM, answered by the client module of its
    /// entity, else the registered or automatic form) or for a form itself; modal when asked. Run gives back
    /// what the form gives (the edited object).
    /// </summary>
    public static class OpenFormProcess
    {
        public const string Name = VCLib.Processes.UI.OpenFormProcess.Name;

        public static Process Create(object obj, bool modal = false, string context = null, object owner = null, ILexem pathFromOwner = null)
        {
            var process = new FormProcess(obj);
            process.SetParameterValue("IsCreate", obj is BaseObject bo && bo.IsNew);
            process.SetParameterValue("ForceModal", modal);
            process.SetParameterValue("Context", context);
            process.SetParameterValue("Owner", owner);
            process.SetParameterValue("PathFromOwner", pathFromOwner);
            return process;
        }

        public static object Run(object obj, bool modal = false, string context = null, object owner = null, ILexem pathFromOwner = null)
        {
            if (obj is System.Windows.Forms.Form form)
            {
                if (form is PriteTra.UI.Common.IForm iform && context != null)
                    iform.Context = context;
                var result = VCLib.Processes.UI.OpenFormProcess.Run(form, modal);
                return result ?? (form as PriteTra.UI.Common.IForm)?.Data;
            }
            if (obj is BaseObject bo)
            {
                if (modal)
                {
                    var shown = PriteTra.UI.StandardListForm.FormFor(bo, context);
                    shown.ShowDialog(owner as System.Windows.Forms.IWin32Window);
                    return shown.Data;
                }
                PriteTra.UI.StandardListForm.OpenDataForm(bo, context, owner as System.Windows.Forms.Form);
                return bo;
            }
            return null;
        }

        /// <summary>Opens the object's form as a dialog and gives back what it gives.</summary>
        public static object OpenModal(object obj, string context = null) => Run(obj, true, context);

        /// <summary>
        /// The open-form process: a form it carries is shown by the process itself (as a dialog when modal) and
        /// what the form gives is the output; an object's form is asked of the handlers.
        /// </summary>
        private class FormProcess : Process
        {
            public FormProcess(object obj) : base(OpenFormProcess.Name, obj)
            {
            }

            protected override bool RunBuiltIn(ProcessOutput output)
            {
                if (!(Object is System.Windows.Forms.Form))
                    return base.RunBuiltIn(output);
                var modal = GetParameterValue("ForceModal") as bool? ?? false;
                output[this] = OpenFormProcess.Run(Object, modal, GetParameterValue("Context") as string, GetParameterValue("Owner"));
                return true;
            }
        }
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
