/*
 * Extends the shared web API holder so that MVC also discovers the controllers in this assembly.
 */
using ZENDEZO.Server;
using ZENDEZO.Server.WebApi;
using VCLib.Common;
using VCLib.Diagnostics;
using VCLib.Diagnostics.Configuration;
using VCLib.WebApi;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Net.Http.Headers;

namespace ISZL.Server
{
    public class WebApiHolder : ZENDEZO.Server.WebApiHolder
    {
        protected override IMvcBuilder ConfigureMvc(IMvcBuilder mvcBuilder)
        {
            // The assembly is added as an application part first, and then the same builder goes
            // through the base configuration.
            return base.ConfigureMvc(mvcBuilder.AddApplicationPart(typeof(WebApiHolder).Assembly));
        }

    }
}
