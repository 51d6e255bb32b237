// Stand-in for the platform (not in the repository): the client modules of the signed-in user. A module is
// the user's when one of the user's role names is the module's key ("SCHEMA.ModuleName", seed data).
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Common.Holders;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Common.Holders.ClientModules
{
    public class ModuleInfo
    {
        public ModuleInfo(ComponentKey key)
        {
            Key = key;
        }

        public ComponentKey Key { get; }
    }

    public class ClientModulesHolder : HolderBase
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "ClientModulesHolder");

        public bool TryGetModule(ComponentKey key, out ModuleInfo module)
        {
            var user = ParametersHolder.CurrentHolder.GetCurrentUser() as BASE_USERS;
            module = user != null && user.IsInRole(key.ToString()) ? new ModuleInfo(key) : null;
            return module != null;
        }
    }
}
