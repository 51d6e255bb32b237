// Stand-in for the platform (not in the repository): the client side of the base schema: client modules
// (a module adds its commands to the main window and runs the processes its Prepare handles), and the data
// form that shows one object with bound controls (and its toolbar commands), validates it and saves it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;

namespace VCLib.Client
{
    public abstract partial class ClientModuleBase : BaseHandler
    {
        /// <summary>The module's entry in the starter (set when the starter initializes it).</summary>
        public ComponentInfo CI { get; private set; }

        public override void Initialize(ComponentInfo info)
        {
            base.Initialize(info);
            CI = info;
        }

        /// <summary>Adds the module's commands; features are the module's settings for the user.</summary>
        public virtual void InitializeModule(CommandCollection commands, Hashtable features)
        {
        }
    }

    /// <summary>The platform's provider of preset values of a form's controls (none in the stand-in).</summary>
    public class PresetProvider : Component, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The help provider of a form (a WinForms help provider the designer may initialize).</summary>
    public class VCLibHelpProvider : HelpProvider, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A form that shows and edits one object (DataObjectAtPath) through its bound controls: RefreshData shows the
    /// object's values, an edit in a control is written to the object at once (the form is then dirty), DoValidate
    /// collects the object's errors in validationResult, ShowErrors marks them, DoSave validates and saves.
    /// </summary>
    public partial class VCLibDataForm : Form, PriteTra.UI.Common.IForm
    {
        private readonly List<IDataControl> controls = new List<IDataControl>();
        private bool controlsInitialized;
        private bool refreshing;
        private bool forceReadOnly;

        protected ErrorProvider errorProvider;
        protected PresetProvider presetProvider;
        protected VCLibHelpProvider helpProvider;
        /// <summary>The errors DoValidate found (callers may add their own before ShowErrors).</summary>
        protected ValidateErrorsCollection validationResult = new ValidateErrorsCollection();

        public VCLibDataForm()
        {
            errorProvider = new ErrorProvider { ContainerControl = this };
            presetProvider = new PresetProvider();
            helpProvider = new VCLibHelpProvider();
        }

        private BaseObject dataObjectAtPath;

        /// <summary>The object the form shows; its controls are bound (CustomInitControls) once it has one.</summary>
        public BaseObject DataObjectAtPath
        {
            get { return dataObjectAtPath; }
            set
            {
                dataObjectAtPath = value;
                if (value != null)
                    InitControlsOnce();
            }
        }

        private void InitControlsOnce()
        {
            if (controlsInitialized)
                return;
            controlsInitialized = true;
            CustomInitControls();
        }

        /// <summary>The same object as DataObjectAtPath.</summary>
        public virtual object Data
        {
            get { return DataObjectAtPath; }
            set { DataObjectAtPath = (BaseObject)value; }
        }

        /// <summary>The component (client module) that opened the form.</summary>
        public object SchemaComponent { get; set; }

        /// <summary>The context the form was opened in.</summary>
        public string Context { get; set; }

        /// <summary>The context in which the form validates its object.</summary>
        public ValidationContext ValidationContext { get; set; } = new ValidationContext();

        /// <summary>What the form fetches of its object.</summary>
        public FetchMode FetchMode { get; set; }

        public virtual string Caption => Text;

        /// <summary>The object was edited on the form since it was shown or saved.</summary>
        public bool IsDirty { get; private set; }

        public void SetDirty()
        {
            IsDirty = true;
        }

        /// <summary>Locks (or unlocks) every connected control.</summary>
        public bool ForceReadOnly
        {
            get { return forceReadOnly; }
            set
            {
                forceReadOnly = value;
                foreach (var control in controls.OfType<IReadOnlyControl>())
                    control.ForceReadOnly = value;
            }
        }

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
            if (controls.Contains(control))
                return;
            controls.Add(control);
            DataBinding.Bind(control, () => DataObjectAtPath);
            control.ValueChanged += (sender, e) =>
            {
                if (!refreshing)
                    IsDirty = true;
            };
            if (forceReadOnly && control is IReadOnlyControl locked)
                locked.ForceReadOnly = true;
        }

        /// <summary>Shows the object's values in the controls.</summary>
        public virtual void RefreshData()
        {
            InitControlsOnce();
            if (DataObjectAtPath == null)
                return;
            refreshing = true;
            try
            {
                foreach (var control in controls)
                    if (control.DataPath != null)
                        control.ReadValue(DataObjectAtPath);
                    else if (control is LinkBox box)
                    {
                        // A box bound by a path of its own (a code link box) is handed the form's object.
                        control.DataObject = DataObjectAtPath;
                        box.RefreshData();
                    }
            }
            finally
            {
                refreshing = false;
            }
        }

        /// <summary>Reads the stored object again (dropping unsaved edits) and shows it.</summary>
        public virtual void DoRefresh()
        {
            if (DataObjectAtPath != null && !DataObjectAtPath.IsNew)
                DataObjectAtPath = new Apartment().GetInstance(DataObjectAtPath.Description.Name, DataObjectAtPath.PrimaryKey);
            IsDirty = false;
            RefreshData();
        }

        /// <summary>Writes the controls' values to the object.</summary>
        protected void ApplyControls()
        {
            if (DataObjectAtPath != null)
                foreach (var control in controls)
                    if (control.DataPath != null)
                        control.WriteValue(DataObjectAtPath);
        }

        /// <summary>Collects the object's errors in validationResult (none for a form without an object).</summary>
        protected virtual void DoValidate()
        {
            errorProvider.Clear();
            ApplyControls();
            validationResult = DataObjectAtPath?.Validate(ValidationContext) ?? new ValidateErrorsCollection();
        }

        /// <summary>Marks the controls of the fields with errors and lists the messages.</summary>
        public virtual void ShowErrors()
        {
            errorProvider.Clear();
            if (validationResult.Count == 0)
                return;
            var text = new List<string>();
            foreach (var error in validationResult)
            {
                var control = controls.FirstOrDefault(c => c.DataPath != null && Path.From(c.DataPath).Equals(error.Path)) as Control;
                if (control != null)
                    errorProvider.SetError(control, error.Message);
                text.Add(error.Path + ": " + error.Message);
            }
            MessageBox.Show(this, string.Join(Environment.NewLine, text), Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Saves the object (without validating it on the form first; nothing without an object).</summary>
        protected virtual void Save()
        {
            if (DataObjectAtPath == null)
                return;
            ApplyControls();
            DataObjectAtPath.Save();
            IsDirty = false;
        }

        /// <summary>Validates and saves the object; false (after telling the user) when it is not saved.</summary>
        public virtual bool DoSave()
        {
            // The form's own checks (IsValid) come with the object's validation.
            if (!IsValid())
            {
                ShowErrors();
                return false;
            }
            try
            {
                if (DataObjectAtPath == null)
                    return false;
                Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            RefreshData();
            AfterSave();
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A form shown without an object binds its controls now (again when it gets one, as one with an object did).
            if (DataObjectAtPath == null && !controlsInitialized)
                CustomInitControls();
            if (!string.IsNullOrEmpty(Caption))
                Text = Caption;
            RefreshData();
            IsDirty = false;
            ShowToolBar();
        }

        /// <summary>
        /// The form's toolbar: the platform's "Сохранить" (DoSave, also Ctrl+S) when the form shows an object and has no
        /// save button of its own, and a button per toolbar command of ContextCommands; a click runs it (ExecCommand) and
        /// shows the answer it gives that asks for a message box. The controls the form placed move below it.
        /// </summary>
        private void ShowToolBar()
        {
            var commands = ContextCommands.Where(c => c.InToolBar && c.Command != null).ToList();
            var save = DataObjectAtPath != null && !HasOwnSave(this);
            if (commands.Count == 0 && !save)
                return;
            var tools = new ToolStrip { Dock = DockStyle.Top };
            if (save)
            {
                tools.Items.Add("Сохранить", null, (s, e) => DoSave());
                KeyPreview = true;
                KeyDown += (s, e) =>
                {
                    if (e.KeyData == (Keys.Control | Keys.S))
                        DoSave();
                };
            }
            foreach (var entry in commands)
            {
                var command = new Command(entry.Command);
                tools.Items.Add(entry.Command.Name, null, (s, e) =>
                {
                    try
                    {
                        VCLib.Common.Process.ShowAnswers(this, new[] { ExecCommand(command) });
                    }
                    catch (Exception ex)
                    {
                        PriteTra.Client.ExceptionHandler.Catch(ex);
                    }
                });
            }
            if (MaximumSize.Height > 0)
                MaximumSize = new System.Drawing.Size(MaximumSize.Width, MaximumSize.Height + tools.Height);
            if (MinimumSize.Height > 0)
                MinimumSize = new System.Drawing.Size(MinimumSize.Width, MinimumSize.Height + tools.Height);
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + tools.Height);
            foreach (var placed in Controls.Cast<Control>().Where(c => c.Dock == DockStyle.None && (c.Anchor & AnchorStyles.Top) != 0).ToList())
                placed.SetBounds(placed.Left, placed.Top + tools.Height, placed.Width, placed.Height - ((placed.Anchor & AnchorStyles.Bottom) != 0 ? tools.Height : 0));
            Controls.Add(tools);
        }

        /// <summary>The form has a "Сохранить" button of its own.</summary>
        private static bool HasOwnSave(Control parent)
            => parent.Controls.Cast<Control>().Any(c => c is Button && c.Text == "Сохранить" || HasOwnSave(c));
    }

    /// <summary>The client's folders.</summary>
    public static partial class Utils
    {
        /// <summary>The user's folder for temporary documents (made when missing).</summary>
        public static string UserTempDirectory
        {
            get
            {
                var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PriteTra", Environment.UserName);
                System.IO.Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
