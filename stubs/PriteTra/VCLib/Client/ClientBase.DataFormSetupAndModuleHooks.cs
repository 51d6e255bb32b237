// Stand-in for the platform (not in the repository): more of the data form and of the client module base
// that the ISZL client calls (form ID, initialization, the save process, module references and post-steps),
// and the client parameter holder's request attributes.
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;

namespace VCLib.Client
{
    public partial class VCLibDataForm : VCLib.Client.Interfaces.IDataForm, PriteTra.UI.BaseDataForm
    {

        /// <summary>The images of the error marks (the form's error provider draws its own here).</summary>
        protected System.Windows.Forms.ImageList ErrorImageList = new System.Windows.Forms.ImageList();

        /// <summary>The form's object was edited (the platform's field; IsDirty reads it).</summary>
        protected bool _IsDirty
        {
            get { return IsDirty; }
            set { IsDirty = value; }
        }

        /// <summary>The form's connected controls (the platform's data control provider).</summary>
        protected DataControlProvider dcp => new DataControlProvider(controls);

        /// <summary>The description of the entity the form shows before it has an object (none by default).</summary>
        protected virtual PriteTra.Description.IObjectDescription InitObjectDescription => null;

        /// <summary>
        /// Prepares the form's controls for objects of the description: binds them when not bound yet, and asks the form
        /// what it reads of such an object (GetRequiredAttributes, where a form may bind its controls anew).
        /// </summary>
        protected void InitControls(PriteTra.Description.IObjectDescription description)
        {
            if (!controlsInitialized)
                RefreshData();
            GetRequiredAttributes(null);
        }

        /// <summary>The form needs more of its object than it has: fetches it again and shows it.</summary>
        protected void NeedMoreData()
        {
            if (DataObjectAtPath != null && !DataObjectAtPath.IsNew)
                DataObjectAtPath.Fetch();
            RefreshData();
        }

        /// <summary>The form's identifier (its settings are kept under it).</summary>
        public virtual string FormID => GetType().FullName;

        /// <summary>Prepares the form after its object is set (the stand-in has nothing more to prepare).</summary>
        public virtual void Initialize()
        {
        }

        /// <summary>The process that saves the form's object.</summary>
        protected virtual Process CreateSaveProcess() => PriteTra.Processes.SaveProcess.Create(DataObjectAtPath);

        /// <summary>Takes what the save process gave back (the saved object) into the form.</summary>
        protected virtual void MergeSaveProcessResult(Process saveProcess, ProcessOutput saveProcessOutput)
        {
            if (saveProcessOutput?[saveProcess] is BaseObject saved)
                DataObjectAtPath = saved;
        }
    }

    /// <summary>The connected controls of a data form: removing one disconnects it (the form no longer shows or writes it).</summary>
    public class DataControlProvider
    {
        public DataControlProvider(List<PriteTra.UI.IDataControl> controls)
        {
            ConnectedControls = new ConnectedControlList(controls);
        }

        public ConnectedControlList ConnectedControls { get; }
    }

    /// <summary>The form's connected controls: a control removed from them is no longer bound to the form's object.</summary>
    public class ConnectedControlList
    {
        private readonly List<PriteTra.UI.IDataControl> controls;

        public ConnectedControlList(List<PriteTra.UI.IDataControl> controls)
        {
            this.controls = controls;
        }

        public bool Remove(PriteTra.UI.IDataControl control)
        {
            PriteTra.UI.DataBinding.Unbind(control);
            return controls.Remove(control);
        }
    }

    public static partial class Utils
    {
        /// <summary>
        /// Makes the object's document by the template (CREATE_DOCUMENT) and opens each document it gives.
        /// </summary>
        public static void Print(object reportObject, string templateName)
        {
            var process = new Process("CREATE_DOCUMENT", reportObject);
            process.SetParameterValue("Template", templateName);
            var results = process.Run()[process] as System.Collections.IEnumerable;
            if (results == null)
                return;
            foreach (var result in results)
            {
                if (result is VCLib.Common.Collections.ReportResult report && report.Content != null)
                    PriteTra.Client.ClientFile.OpenFileSimple(report.FileName ?? templateName, report.Content, null, false);
            }
        }
    }

    public abstract partial class ClientModuleBase
    {
        /// <summary>The components this module needs (none by default).</summary>
        public virtual IList<ComponentKey> GetReferences() => new List<ComponentKey>();

        /// <summary>Called after the process the module handles was executed (nothing by default).</summary>
        public virtual void PostExecute(Process process, ProcessOutput processOutput)
        {
        }
    }
}

namespace PriteTra.Client.Holders
{
    public partial class ParameterHolder
    {
        /// <summary>The step of the signed-in user's identifier.</summary>
        public static readonly StepString StepCurrentUser = new StepString("CURRENT_USER");

        /// <summary>The signed-in user.</summary>
        public virtual VCLib.Entities.BASE_USERS GetCurrentUser()
        {
            return PriteTra.Common.Holders.ParametersHolder.CurrentHolder.GetCurrentUser() as VCLib.Entities.BASE_USERS;
        }

        /// <summary>The value of a request parameter step: the current user's ID, else the parameter set at start.</summary>
        public virtual object GetRequestAttribute(ILexem step)
        {
            if (step is StepString s)
            {
                if (s.Name == StepCurrentUser.Name)
                    return GetCurrentUser()?.UserID.Value;
                return GetParameterValue(s.Name);
            }
            return null;
        }
    }
}
