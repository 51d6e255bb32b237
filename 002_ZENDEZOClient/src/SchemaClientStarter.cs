/*
 * Client-side starter for the ZENDEZO schema. BeforeStart registers the schema's object types with
 * the shared starter. Start then adds each client component as a key and type pair, so the starter
 * can create it from its type. Name returns SchemaName. The after-start and stop hooks do nothing.
 */
using PriteTra.Common;
using ZENDEZO.Entities;
using ZENDEZO.Entities.Holders;
using VCLib.Common;

namespace ZENDEZO.Client
{
	/// <summary>
	/// Стартовый класс подсистемы на клиенте.
	/// </summary>
	public class SchemaClientStarter : SchemaStarter
	{
		public const string SchemaName = "ZENDEZO";

		public SchemaClientStarter(Starter starter)
			: base(starter)
		{
		}

		public override string Name
		{
			get { return SchemaName; }
		}

		public override void BeforeStart()
		{
			// Object types are registered here, before Start adds the components that work with
			// those types.
			SchemaEntities.RegisterObjectTypes(starter);
		}

		/// <summary>
		/// Добавляет на клиент информацию о всех классах предметной области (состоит из классов сущностей и всех расширений).
		/// Также добавляет все компоненты подсистемы.
		/// </summary>
		public override void Start()
		{
			// Each call pairs a component's static Key with its type. This is the same Key that
			// each module's IsLoaded passes to ClientModulesProcessor.
			starter.AddComponent(CallCenterAdminClientModule.Key, typeof(CallCenterAdminClientModule));
			starter.AddComponent(CallCenterBaseClientModule.Key, typeof(CallCenterBaseClientModule));
			starter.AddComponent(CallCenterFondFirstLevelOperatorClientModule.Key, typeof(CallCenterFondFirstLevelOperatorClientModule));
			starter.AddComponent(CallCenterFondSecondLevelOperatorClientModule.Key, typeof(CallCenterFondSecondLevelOperatorClientModule));
			starter.AddComponent(CallCenterSmoFirstLevelOperatorClientModule.Key, typeof(CallCenterSmoFirstLevelOperatorClientModule));
			starter.AddComponent(CallCenterSmoSecondLevelOperatorClientModule.Key, typeof(CallCenterSmoSecondLevelOperatorClientModule));
			starter.AddComponent(CallCenterSmoThirdLevelOperatorClientModule.Key, typeof(CallCenterSmoThirdLevelOperatorClientModule));
			starter.AddComponent(AppealWayHolder.Key, typeof(AppealWayHolder));
		}

		public override void AfterStart()
		{
		}

		public override void BeforeStop()
		{
		}

		public override void Stop()
		{
		}
	}
}
