/*
 * Registers the ZENDEZO schema on the server starter. Before start, it registers the entity types.
 * At start, it adds the appeal handlers and holders under keys built from the schema name. It also
 * replaces VCLib's WebApiHolder with this assembly's one, which adds the scoped WebApi starter.
 */
using PriteTra.Common;
using ZENDEZO.Entities;
using VCLib.Common;

namespace ZENDEZO.Server
{
    public class SchemaServerStarter : SchemaStarter
    {
        /// <summary>
        /// Every ComponentKey built from Name uses this value, so it must match the schema part of
        /// each handler's static Key.
        /// </summary>
        public const string SchemaName = "ZENDEZO";

        public SchemaServerStarter(Starter starter) : base(starter)
        {

        }

        public override string Name
        {
            get
            {
                return SchemaName;
            }
        }

        public override void BeforeStart()
        {
            // Entity types are registered before Start adds components that cast to them.
            SchemaEntities.RegisterObjectTypes(starter);
        }

        public override void Start()
        {
            // The built key equals ChangeAppealStatusProcessHandler.Key because both use "ZENDEZO"
            // and the class name.
            starter.AddComponent(new ComponentKey(Name, "ChangeAppealStatusProcessHandler"),
                                 typeof(ChangeAppealStatusProcessHandler));
            starter.AddComponent(new ComponentKey(Name, "AppealTypeHolder"), typeof(ZENDEZO.Entities.Holders.AppealTypeHolder));
            starter.AddComponent(new ComponentKey(Name, "AppealSaveHolder"), typeof(Holders.AppealSaveHolder));
            starter.AddComponent(new ComponentKey(Name, nameof(Entities.Holders.AppealWayHolder)), typeof(Entities.Holders.AppealWayHolder));
            starter.AddComponent(new ComponentKey(Name, nameof(Handlers.MoveAppealBackProcessHandler)), typeof(Handlers.MoveAppealBackProcessHandler));
            starter.AddComponent(new ComponentKey(Name, nameof(Handlers.ProlongAppealProcessHandler)), typeof(Handlers.ProlongAppealProcessHandler));
            // These handlers are registered under their own static keys.
            starter.AddComponent(Handlers.AppealToCallCenterMatchesChangesNotifyHandler.Key, typeof(Handlers.AppealToCallCenterMatchesChangesNotifyHandler));
            starter.AddComponent(Handlers.AppealToCallCenterMatchesChangesHandler.Key, typeof(Handlers.AppealToCallCenterMatchesChangesHandler));
            starter.AddComponent(Handlers.AppealToCallCenterChangeHowAppealHandler.Key, typeof(Handlers.AppealToCallCenterChangeHowAppealHandler));
            // Replaces the library's WebApiHolder, so the scoped handlers below are registered
            // through it.
            starter.OverrideComponent(new ComponentKey("VCLib", "WebApiHolder"), typeof(WebApiHolder));
        }

        /// <summary>
        /// Nothing runs after start or on stop.
        /// </summary>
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
