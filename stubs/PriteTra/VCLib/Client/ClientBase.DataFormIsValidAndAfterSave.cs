// Stand-in for the platform (not in the repository): more of the client's data form that the ISZL client's
// forms (A-D) call: the check before adding children, the step after a save, commands and their state.
using System;
using PriteTra.Common;

namespace VCLib.Client
{
    public partial class VCLibDataForm
    {
        /// <summary>The form's commands changed their state (the main window asks ContextCommands again).</summary>
        public event EventHandler ContextCommandsStateChanged;

        /// <summary>The object passes the form's validation (the errors are kept in validationResult).</summary>
        public virtual bool IsValid()
        {
            DoValidate();
            return validationResult.Count == 0;
        }

        /// <summary>Called after the object was saved and shown again (nothing by default).</summary>
        protected virtual void AfterSave()
        {
            RaiseSaved();
        }


    }
}
