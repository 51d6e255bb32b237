// Stand-in for the platform (not in the repository): more of the command tree (the subcommands of a root command,
// finding a command by name), and ordering a child list by paths.
using System.Linq;
using PriteTra.Expression;

namespace PriteTra.Common
{
    public partial class RootCommand
    {
        private CommandCollection commands;

        /// <summary>The commands under this one (a submenu).</summary>
        public CommandCollection Commands => commands ?? (commands = new CommandCollection(Command?.Name));
    }

    public partial class CommandCollection
    {
        /// <summary>The command of the name in this collection (null when there is none).</summary>
        public Command FindByName(string name)
        {
            var entry = this.FirstOrDefault(e => e.Command != null && e.Command.Name == name);
            return entry as Command ?? entry?.Command;
        }

        /// <summary>A command of the name is in this collection.</summary>
        public bool ContainsName(string name) => FindByName(name) != null;
    }

    public partial class ProcessCommand
    {
        /// <summary>A command that runs the process of that name on the object.</summary>
        public static ProcessCommand CreateForEntity(string name, string processName, BaseObject obj)
            => CreateForEntity(name, new VCLib.Common.Process(processName, obj));
    }

    public abstract partial class BaseObject
    {
        /// <summary>Another instance of the same stored object (a new object gives a copy of itself).</summary>
        public BaseObject GetTheSameObject()
        {
            return IsNew ? this : GetInstance(DataName, PrimaryKey);
        }
    }
}

namespace PriteTra.Common.Collections
{
    public partial class ChildList
    {
        /// <summary>Orders the children by the paths' values, ascending.</summary>
        public void Sort(PathsList paths) => Sort(paths, null);
    }
}
