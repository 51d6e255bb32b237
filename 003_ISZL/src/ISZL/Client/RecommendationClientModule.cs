using System.Collections;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using VCLib.Client;
using VCLib.Common;

namespace ISZL.Client
{
    /// <summary>
    /// The client module of the recommendations (for hospitalisations): the hospitalisation form shows its
    /// recommendation button when the module is loaded for the user.
    /// </summary>
    internal class RecommendationClientModule : ClientModuleBase
    {
        public static ComponentKey Key = new ComponentKey("ISZL", "RecommendationClientModule");

        public RecommendationClientModule()
        {
            Current = this;
        }

        /// <summary>The module made by the starter (a plain one when none is registered).</summary>
        public static RecommendationClientModule Current { get; private set; } = new RecommendationClientModule();

        public bool IsLoaded => ClientModulesProcessor.IsModuleLoaded(Key);

        public override void InitializeModule(CommandCollection commands, Hashtable features)
        {
        }
    }
}
