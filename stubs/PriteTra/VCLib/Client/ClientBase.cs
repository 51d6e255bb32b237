// Stand-in for the platform (not in the repository): the client side of the base schema: client modules
// (a module adds its commands to the main window and runs the processes its Prepare handles), and the data
// form that shows one object with bound controls, validates it and saves it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;

namespace VCLib.Client
{
    public abstract class ClientModuleBase : BaseHandler
    {
        /// <summary>Adds the module's commands; features are the module's settings for the user.</summary>
        public virtual void InitializeModule(CommandCollection commands, Hashtable features)
        {
        }
    }

    /// <summary>A form that shows and edits one object (DataObjectAtPath) through its bound controls.</summary>
    public class VCLibDataForm : Form, PriteTra.UI.Common.IForm
    {
        private readonly List<IDataControl> controls = new List<IDataControl>();
        private bool controlsInitialized;

        public BaseObject DataObjectAtPath { get; set; }

        public virtual string Caption => Text;

        /// <summary>The commands the form offers for its object.</summary>
        public virtual CommandCollection ContextCommands => new CommandCollection();

        /// <summary>The attributes the form reads: those its object needs in the context.</summary>
        public virtual PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            return DataObjectAtPath?.GetRequiredAttributes(context) ?? new PathsCollection();
        }

        /// <summary>Binds the form's controls to their data paths (Connect each one).</summary>
        protected virtual void CustomInitControls()
        {
        }

        protected void Connect(IDataControl control)
        {
            if (!controls.Contains(control))
                controls.Add(control);
        }

        /// <summary>Shows the object's values in the controls.</summary>
        public virtual void RefreshData()
        {
            if (!controlsInitialized)
            {
                CustomInitControls();
                controlsInitialized = true;
            }
            if (DataObjectAtPath != null)
                foreach (var control in controls)
                    control.ReadValue(DataObjectAtPath);
        }

        /// <summary>Writes the controls' values to the object.</summary>
        protected void ApplyControls()
        {
            if (DataObjectAtPath != null)
                foreach (var control in controls)
                    control.WriteValue(DataObjectAtPath);
        }
    }
}
