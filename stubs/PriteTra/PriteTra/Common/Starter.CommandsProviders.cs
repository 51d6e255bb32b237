// Stand-in for the platform (not in the repository): the components that give the commands of an object (the
// client modules only of the signed-in user's, as for the process handlers).
using System.Collections.Generic;
using System.Linq;

namespace PriteTra.Common
{
    public partial class Starter
    {
        /// <summary>The components of the current starter (and scope) that give objects' commands.</summary>
        internal static List<ICommandsProvider> FindCommandsProviders()
        {
            var starters = new[] { Scope, CurrentStarter }.Where(s => s != null);
            return starters.SelectMany(s => s.Components())
                .Where(i => typeof(ICommandsProvider).IsAssignableFrom(i.ComponentType) && !i.ComponentType.IsAbstract)
                .Where(i => !typeof(VCLib.Client.ClientModuleBase).IsAssignableFrom(i.ComponentType) || PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(i.Key))
                .Select(i => (ICommandsProvider)i.Component)
                .Distinct()
                .ToList();
        }
    }
}
