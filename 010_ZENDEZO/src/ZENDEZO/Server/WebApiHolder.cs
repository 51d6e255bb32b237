/*
 * Extends the VCLib WebApiHolder with this assembly's MVC controllers and the ZENDEZO scoped
 * starter.
 */
using Microsoft.Extensions.DependencyInjection;
using VCLib.WebApi.Scoped;

namespace ZENDEZO.Server
{
    public class WebApiHolder: VCLib.WebApi.Holders.WebApiHolder
    {
        protected override IMvcBuilder ConfigureMvc(IMvcBuilder mvcBuilder)
        {
            // Adds this assembly as an application part so its controllers are discovered.
            return base.ConfigureMvc(mvcBuilder.AddApplicationPart(typeof(WebApiHolder).Assembly));
        }

        protected override void AddSchemaScope(ScopedStarter starter)
        {
            base.AddSchemaScope(starter);
            // Runs after the base scopes so the ZENDEZO scoped handlers are added.
            starter.AddSchemaStarter(new Scoped.ScopedSchemaStarter(starter));
        }
    }

}
