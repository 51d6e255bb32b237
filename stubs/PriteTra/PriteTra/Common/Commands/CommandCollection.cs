// Stand-in for the platform (not in the repository): the commands an object offers in its forms and lists.
// A command runs a process (or a process named by a string) on the object or the entity; the collection
// keeps where each is shown (menu, toolbar) with its icon.
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common.UI;
using VCLib.Common;

namespace PriteTra
{
    public enum CommandsRequestType { Object, List, Single }
}

namespace PriteTra.Common.UI
{
    public enum CommandDisplayStyle { Default, Group }
}

namespace PriteTra.Common
{
    public enum ProcessCommandPurpose
    {
        Default, Any, All, Other, Open, ShowObjectForm, EditPurpose, EditExisting, View, Modifier, Choice,
        Delete, ListAction, Actions, ObjectOperations, UI
    }

    public class ProcessCommand
    {
        private ProcessCommand(string name, Process process, string processName, bool forEntity, bool isDefault, ProcessCommandPurpose purpose)
        {
            Name = name;
            Process = process;
            ProcessName = processName ?? process?.Name;
            ForEntity = forEntity;
            IsDefault = isDefault;
            Purpose = purpose;
        }

        public string Name { get; }
        /// <summary>The process the command runs (null when it names one to create on the object).</summary>
        public Process Process { get; }
        public string ProcessName { get; }
        public bool ForEntity { get; }
        public bool IsDefault { get; }
        public ProcessCommandPurpose Purpose { get; }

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

        public override string ToString() => Name;
    }

    public class CommandEntry
    {
        public ProcessCommand Command { get; internal set; }
        public bool InMenu { get; internal set; }
        public bool InToolBar { get; internal set; }
        public string IconAssembly { get; internal set; }
        public string IconName { get; internal set; }
        public bool BeginGroup { get; internal set; }
        public CommandDisplayStyle Style { get; internal set; }
    }

    public class CommandCollection : List<CommandEntry>
    {
        public CommandEntry this[string name] => this.FirstOrDefault(e => e.Command.Name == name);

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
