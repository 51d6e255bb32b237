// Stand-in for the platform (not in the repository): which client modules the signed-in user has (a module is
// the user's when one of the user's role names is the module's key, "SCHEMA.ModuleName", as the seed data gives
// them), and the client's configuration of where commands are placed in the main window.
using System.Collections.Generic;
using VCLib.Common;
using VCLib.Common.Holders.ClientModules;

namespace PriteTra.Client.ClientModules
{
    public static class ClientModulesProcessor
    {
        /// <summary>The signed-in user has the module (one of the user's roles is the module's key).</summary>
        public static bool IsModuleLoaded(ComponentKey key)
        {
            return new ClientModulesHolder().TryGetModule(key, out _);
        }
    }

    /// <summary>A command placed in a collection of the main window's command tree, running a process.</summary>
    public class CommandPlacement
    {
        public CommandPlacement(string collectionName, string processName, string parameter)
        {
            CollectionName = collectionName;
            ProcessName = processName;
            Parameter = parameter;
        }

        /// <summary>The name of the collection (GetCollection) the command belongs to.</summary>
        public string CollectionName { get; }
        public string ProcessName { get; }
        public string Parameter { get; }
    }
}

namespace PriteTra.Client.Configuration
{
    /// <summary>The client's configuration: the placements the client modules add (the main window shows them with
    /// their collection). Configuration is a namespace: modules import it and call CommandPlacements.Add.</summary>
    public static class CommandPlacements
    {
        private static readonly List<ClientModules.CommandPlacement> items = new List<ClientModules.CommandPlacement>();

        public static void Add(ClientModules.CommandPlacement placement) { items.Add(placement); }

        public static IReadOnlyList<ClientModules.CommandPlacement> Items => items;
    }
}
