// Stand-in for the platform (not in the repository): the main window of the client. It registers the data
// forms of the entities (RegisterForms), and on start gives each client module of the signed-in user (a role
// named by the module's key; its features: the stored feature settings of the module) a menu of the commands
// its InitializeModule adds (none for a module that refuses to load: ILoadableClientModule.CanLoad), a submenu
// per named group of commands; a command runs (a list command opens its list). Help > About calls ShowAbout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using VCLib.Entities;

namespace VCLib.Client.Interfaces
{
    /// <summary>A data form the main window opens for objects of an entity.</summary>
    public interface IDataForm
    {
        /// <summary>The object the form was opened for.</summary>
        PriteTra.Common.BaseObject DataObject { get; }
        /// <summary>The path from DataObject to the object the form shows.</summary>
        PriteTra.Expression.Path DataPath { get; }
    }
}

namespace VCLib.Client.UserInterface
{
    public partial class MainForm : Form
    {
        private static readonly List<RegisteredForm> forms = new List<RegisteredForm>();
        private readonly MenuStrip menu = new MenuStrip();

        public MainForm()
        {
            Text = "PriteTra.Client";
            Width = 1024;
            Height = 700;
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        /// <summary>The application's name (the schema set it belongs to).</summary>
        public string AppName { get; set; }

        /// <summary>The data forms registered for the entities, newest last.</summary>
        public static IReadOnlyList<RegisteredForm> Forms
        {
            get { lock (forms) return forms.ToList(); }
        }

        /// <summary>
        /// Starts the client's parameters for the signed-in user, registers the forms, builds the menus of the user's
        /// modules and runs OnStart.
        /// </summary>
        public void Start()
        {
            Form = this;
            // The client's session parameters (the user's organisation...) are the signed-in user's.
            PriteTra.Client.Holders.ParameterHolder.Current?.Start();
            RegisterForms();
            foreach (var info in UserModules())
            {
                var commands = new CommandCollection();
                var module = (ClientModuleBase)info.Component;
                if (module is PriteTra.ILoadableClientModule loadable && !loadable.CanLoad())
                    continue;
                module.InitializeModule(commands, BASE_FEATURE_SETTINGS.FeaturesOf(info.Key.ToString()));
                menu.Items.Add(MenuOf(info.Key.ToString(), commands));
            }
            var help = new ToolStripMenuItem("?");
            help.DropDownItems.Add(new ToolStripMenuItem("О программе", null, (s, e) => ShowAbout()));
            menu.Items.Add(help);
            OnStart();
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void RegisterForms()
        {
        }

        protected void RegisterForm<T>(string schema, string formName, Type type, string entity)
        {
            lock (forms)
                forms.Add(new RegisteredForm(schema, formName, type, entity));
        }

        protected virtual void ShowAbout()
        {
            MessageBox.Show(this, AppName ?? Text, "О программе");
        }

        /// <summary>The client modules of the current starter the signed-in user has.</summary>
        private static IEnumerable<VCLib.Common.ComponentInfo> UserModules()
        {
            return Starter.CurrentStarter.ComponentsOf(typeof(ClientModuleBase))
                .Where(i => !i.ComponentType.IsAbstract && PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(i.Key));
        }

        /// <summary>
        /// A menu item of the commands (those shown in menus or toolbars: the stand-in has no toolbar) and, below
        /// them, of each named group.
        /// </summary>
        private ToolStripMenuItem MenuOf(string text, CommandCollection commands)
        {
            var item = new ToolStripMenuItem(text);
            foreach (var entry in commands.Where(c => c.InMenu || c.InToolBar))
            {
                var command = entry.Command;
                item.DropDownItems.Add(new ToolStripMenuItem(command.Name, null, (s, e) => RunCommand(command)));
            }
            foreach (var group in commands.Collections)
                item.DropDownItems.Add(MenuOf(group.Name, group));
            return item;
        }

        private void RunCommand(ProcessCommand command)
        {
            try
            {
                command.Execute();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, command.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public class RegisteredForm
        {
            public RegisteredForm(string schema, string name, Type type, string entity)
            {
                Schema = schema;
                Name = name;
                Type = type;
                Entity = entity;
            }

            public string Schema { get; }
            public string Name { get; }
            public Type Type { get; }
            public string Entity { get; }

            /// <summary>The form is a data form (it shows an object).</summary>
            public bool IsDataForm => typeof(VCLibDataForm).IsAssignableFrom(Type);

            private string context;
            private bool contextRead;

            /// <summary>The context its FormID names ("_View", "_Edit"), else null; read from a form made once.</summary>
            public string Context
            {
                get
                {
                    if (!contextRead && IsDataForm)
                        using (var form = (VCLibDataForm)Activator.CreateInstance(Type))
                            context = new[] { PriteTra.Description.ObjectDescriptionContext.View, PriteTra.Description.ObjectDescriptionContext.Edit }.FirstOrDefault(c => form.FormID.EndsWith("_" + c, StringComparison.Ordinal));
                    contextRead = true;
                    return context;
                }
            }

            /// <summary>A new data form of the type, showing the object.</summary>
            public VCLibDataForm Create(BaseObject obj)
            {
                var form = (VCLibDataForm)Activator.CreateInstance(Type);
                form.DataObjectAtPath = obj;
                form.RefreshData();
                return form;
            }
        }

        /// <summary>
        /// The newest data form registered for the object's entity or a base of it (null: none). A form whose FormID
        /// ends in "_" and a context (ViolationCasesViewForm: "…_View") is the entity's form in that context; in the others, the
        /// newest form that names none.
        /// </summary>
        public static RegisteredForm DataFormFor(BaseObject obj, string context = null)
        {
            var od = (PriteTra.Description.Realization.ObjectDescription)obj.Description;
            var registered = Forms.Where(f => f.Entity != null && od.Is(f.Entity) && f.IsDataForm).ToList();
            if (registered.Count < 2)
                return registered.LastOrDefault();
            return registered.LastOrDefault(f => f.Context == context) ?? registered.LastOrDefault(f => f.Context == null) ?? registered.Last();
        }

        /// <summary>The newest data form the schema registered under the name (null: none).</summary>
        public static RegisteredForm DataFormNamed(string schema, string name)
            => Forms.LastOrDefault(f => f.Schema == schema && f.Name == name && f.IsDataForm);

        /// <summary>The client's main window (null before it starts).</summary>
        public static MainForm Form { get; private set; }
    }
}
