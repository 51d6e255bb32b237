// Stand-in for the platform (not in the repository): the commands an object offers in its forms and lists.
// A command runs a process (or a process named by a string) on the object or the entity; the collection
// keeps where each is shown (menu, toolbar) with its icon. The main window's commands are a tree of named
// collections (GetCollection) of root commands; a command may open an entity's standard list.
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common.UI;
using VCLib.Common;

namespace PriteTra
{
    public enum CommandsRequestType { Object, List, Single, GetAllCommands, GetMenuCommads, Context, PerClasses }
}

namespace PriteTra.Common.UI
{
    public enum CommandDisplayStyle { Default, Group, ImageAndText, Large, Both = ImageAndText, Definition, Button, SmallImageIfToolBar }
}

namespace PriteTra.Common
{
    public enum ProcessCommandPurpose
    {
        Default, Any, All, Other, Open, ShowObjectForm, EditPurpose, EditExisting, View, Modifier, Choice,
        Delete, ListAction, Actions, ObjectOperations, UI, Operation, Properties, Special
    }

    /// <summary>A command that runs a process (it is its own entry when it is not in a collection).</summary>
    public partial class ProcessCommand : Command
    {
        /// <summary>A command that runs the process of that name (with no object).</summary>
        public ProcessCommand(string name, string processName)
            : this(name, null, processName, false, false, ProcessCommandPurpose.Default)
        {
        }

        private ProcessCommand(string name, Process process, string processName, bool forEntity, bool isDefault, ProcessCommandPurpose purpose)
        {
            Command = this;
            Name = name;
            Process = process;
            ProcessName = processName ?? process?.Name;
            ForEntity = forEntity;
            IsDefault = isDefault;
            Purpose = purpose;
        }

        public new string Name { get; }
        /// <summary>The process the command runs (null when it names one to create on the object).</summary>
        public Process Process { get; }
        public string ProcessName { get; }
        public bool ForEntity { get; }
        public bool IsDefault { get; }
        public ProcessCommandPurpose Purpose { get; set; }

        public static ProcessCommand CreateForObject(string name, string processName, ProcessCommandPurpose purpose = ProcessCommandPurpose.Default)
            => new ProcessCommand(name, null, processName, false, false, purpose);
        public static ProcessCommand CreateForObject(string name, Process process, ProcessCommandPurpose purpose = ProcessCommandPurpose.Default)
            => new ProcessCommand(name, process, null, false, false, purpose);
        public static ProcessCommand CreateForObjectDefault(string name, string processName, ProcessCommandPurpose purpose = ProcessCommandPurpose.Default)
            => new ProcessCommand(name, null, processName, false, true, purpose);
        public static ProcessCommand CreateForObjectDefault(string name, Process process, ProcessCommandPurpose purpose = ProcessCommandPurpose.Default)
            => new ProcessCommand(name, process, null, false, true, purpose);
        public static ProcessCommand CreateForEntity(string name, string processName, ProcessCommandPurpose purpose = ProcessCommandPurpose.Default)
            => new ProcessCommand(name, null, processName, true, false, purpose);
        public static ProcessCommand CreateForEntity(string name, Process process, ProcessCommandPurpose purpose = ProcessCommandPurpose.Default)
            => new ProcessCommand(name, process, null, true, false, purpose);

        /// <summary>The parameters of the standard list the command opens (null for other commands).</summary>
        public PriteTra.Common.UI.StandardListFormParameters ListParameters { get; private set; }

        /// <summary>A command that opens the standard list of the parameters' entity.</summary>
        public static ProcessCommand CreateOpenListCommand(PriteTra.Common.UI.StandardListFormParameters parameters)
        {
            return new ProcessCommand(parameters.Caption, null, "COMMAND_OPEN_LIST", true, false, ProcessCommandPurpose.Open)
            {
                ListParameters = parameters
            };
        }

        /// <summary>
        /// Runs the command: opens its list (COMMAND_OPEN_LIST, else the standard list), or runs its process (the one it holds, or a new one of its
        /// process name on the object given).
        /// </summary>
        public void Execute(object obj = null)
        {
            if (ListParameters != null)
            {
                var open = new Process("COMMAND_OPEN_LIST", ListParameters); // the client's list handler, when one is registered
                if (Starter.FindProcessHandlers(open).Count > 0)
                    open.Run();
                else
                    PriteTra.UI.StandardListForm.Open(ListParameters);
                return;
            }
            var process = Process ?? new Process(ProcessName, obj);
            process.Run();
        }

        public override string ToString() => Name;

        /// <summary>A command that runs the process of that name on the list's parameters (its object).</summary>
        public ProcessCommand(string name, string processName, PriteTra.Common.UI.StandardListFormParameters parameters)
            : this(name, new Process(processName, parameters), null, false, false, ProcessCommandPurpose.Default)
        {
        }

        /// <summary>A command for the entity that runs the process of that name on the list's parameters (its object).</summary>
        public static ProcessCommand CreateForEntity(string name, string processName, PriteTra.Common.UI.StandardListFormParameters parameters)
            => new ProcessCommand(name, new Process(processName, parameters), null, true, false, ProcessCommandPurpose.Default);
    }

    public partial class CommandEntry
    {
        public ProcessCommand Command { get; internal set; }
        public bool InMenu { get; internal set; }
        public bool InToolBar { get; internal set; }
        public string IconAssembly { get; internal set; }
        public string IconName { get; internal set; }
        public bool BeginGroup { get; internal set; }
        public CommandDisplayStyle Style { get; internal set; }
    }

    /// <summary>A command of the main window (in a named collection of the command tree).</summary>
    public partial class RootCommand : Command
    {
        /// <summary>A root command that runs the action (shown in the menu).</summary>
        public static RootCommand CreateForAction(ProcessCommand command)
        {
            return new RootCommand { Command = command, InMenu = true };
        }

        public void Execute() => Command.Execute();
    }

    public partial class CommandCollection : List<CommandEntry>
    {
        private readonly List<CommandCollection> collections = new List<CommandCollection>();

        public CommandCollection()
        {
        }

        public CommandCollection(string name)
        {
            Name = name;
        }

        /// <summary>The collection's name in the command tree (null for the root).</summary>
        public string Name { get; }

        /// <summary>The named collections under this one, in the order they were first asked for.</summary>
        public IReadOnlyList<CommandCollection> Collections => collections;

        /// <summary>The collection of that name under this one (made when missing).</summary>
        public CommandCollection GetCollection(string name)
        {
            var found = collections.FirstOrDefault(c => c.Name == name);
            if (found == null)
                collections.Add(found = new CommandCollection(name));
            return found;
        }

        public CommandEntry this[string name] => this.FirstOrDefault(e => e.Command.Name == name);

        /// <summary>Adds a command as it is.</summary>
        public void Add(Command command)
        {
            base.Add(command);
        }

        public void RemoveByName(string name) => RemoveAll(e => e.Command.Name == name);

        public CommandEntry AddToAll(ProcessCommand command, string iconAssembly = null, string iconName = null, bool beginGroup = false)
            => Put(command, true, true, iconAssembly, iconName, beginGroup, CommandDisplayStyle.Default);
        public CommandEntry AddToMenu(ProcessCommand command, string iconAssembly = null, string iconName = null, bool beginGroup = false)
            => Put(command, true, false, iconAssembly, iconName, beginGroup, CommandDisplayStyle.Default);
        public CommandEntry AddToMenu(ProcessCommand command, bool beginGroup)
            => Put(command, true, false, null, null, beginGroup, CommandDisplayStyle.Default);
        public CommandEntry AddToToolBar(ProcessCommand command, string iconAssembly = null, string iconName = null, bool beginGroup = false)
            => Put(command, false, true, iconAssembly, iconName, beginGroup, CommandDisplayStyle.Default);
        public CommandEntry AddToToolBar(ProcessCommand command, string iconAssembly, string iconName, CommandDisplayStyle style)
            => Put(command, false, true, iconAssembly, iconName, false, style);

        private CommandEntry Put(ProcessCommand command, bool menu, bool toolBar, string iconAssembly, string iconName, bool beginGroup, CommandDisplayStyle style)
        {
            var entry = new CommandEntry
            {
                Command = command, InMenu = menu, InToolBar = toolBar, IconAssembly = iconAssembly, IconName = iconName,
                BeginGroup = beginGroup, Style = style
            };
            Add(entry);
            return entry;
        }
    }
}
