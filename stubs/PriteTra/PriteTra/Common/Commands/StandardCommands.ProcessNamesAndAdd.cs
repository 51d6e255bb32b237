// Stand-in for the platform (not in the repository): the standard commands' process names and adding a command
// to a collection.
namespace PriteTra.Common
{
    public static class StandardCommands
    {
        public static class ProcessName
        {
            /// <summary>Opening an object's data form (the same process as OpenFormProcess).</summary>
            public const string OpenForm = VCLib.Processes.UI.OpenFormProcess.Name;
        }
    }

    public partial class CommandCollection
    {
        /// <summary>Adds the command to the collection's menu.</summary>
        public CommandEntry Add(ProcessCommand command)
        {
            return AddToMenu(command);
        }
    }
}
