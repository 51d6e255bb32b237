using PriteTra.Common;
using VCLib.Common;

namespace ZENDEZO.Server.Scoped
{
    /// <summary>
    /// Starter for the scoped WebApi schema; its only job is to register
    /// AppealSaveNotifyScopedHandler.
    /// </summary>
    public class ScopedSchemaStarter : SchemaStarter
    {

        public ScopedSchemaStarter(Starter starter) : base(starter)
        {

        }
        /// <summary>
        /// Scope name under which these components are registered.
        /// </summary>
        public override string Name => "WebApi";

        public override void BeforeStart()
        {

        }

        public override void Start()
        {
            // Registered only in the scope, where it can query the client modules.
            starter.AddComponent(Handlers.AppealSaveNotifyScopedHandler.Key,
                                typeof(Scoped.Handlers.AppealSaveNotifyScopedHandler));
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
