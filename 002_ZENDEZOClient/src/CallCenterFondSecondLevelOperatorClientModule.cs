/*
 * Client module with no initialization work of its own. Its static Key names it under "ZENDEZO",
 * and IsLoaded asks ClientModulesProcessor whether that key is loaded.
 */
using System.Collections;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using ZENDEZO.Entities;
using VCLib;
using VCLib.Client;
using VCLib.Common;

namespace ZENDEZO.Client
{
	public class CallCenterFondSecondLevelOperatorClientModule : VCLib.Client.ClientModuleBase
	{
		public override void InitializeModule(CommandCollection commands, Hashtable features)
		{
		}

		public static VCLib.Common.ComponentKey Key = new VCLib.Common.ComponentKey("ZENDEZO", "CallCenterFondSecondLevelOperatorClientModule");

		public static bool IsLoaded()
		{
			return ClientModulesProcessor.IsModuleLoaded(Key);
		}
	}
}
