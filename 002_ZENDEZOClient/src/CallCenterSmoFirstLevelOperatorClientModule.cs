/*
 * Client module that, on initialization, fetches a DEFAULT_APPEAL_TYPE_FEATURE from the
 * "DefaultAppealType" entry and exposes its appeal type statically. IsLoaded checks whether Key is
 * loaded.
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
	public class CallCenterSmoFirstLevelOperatorClientModule : VCLib.Client.ClientModuleBase
	{
		public static ZENDEZO.Entities.APPEAL_TYPE DefaultAppealType { get; private set; }

		public override void InitializeModule(CommandCollection commands, Hashtable features)
		{
			// A missing or differently typed entry leaves DefaultAppealType unchanged, null if
			// never set.
			if (features["DefaultAppealType"] is DEFAULT_APPEAL_TYPE_FEATURE feature)
			{
				feature.FetchAttributes = feature.GetRequiredAttributes(new ModuleFeatureSettingsContext());
				feature.Fetch(false);
				DefaultAppealType = feature.AppealType;
			}
		}

		public static VCLib.Common.ComponentKey Key = new VCLib.Common.ComponentKey("ZENDEZO", "CallCenterSmoFirstLevelOperatorClientModule");

		public static bool IsLoaded()
		{
			return ClientModulesProcessor.IsModuleLoaded(Key);
		}
	}
}
