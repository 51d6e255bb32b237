// Stand-in for the platform (not in the repository): the web API of the application server. The holder runs
// ASP.NET Core MVC on Kestrel at http://127.0.0.1:<WebApiPort> (a server setting; no setting, no web
// server; the web host logs to the console). Each request signs its user in (HTTP Basic: the login of a seeded user), runs in its own scope
// (a ScopedStarter with the schemas' scoped components, e.g. the user's client modules) and 401s for an
// unknown user. Schemas derive from the holder to add their controllers and scopes.
using System;
using System.Linq;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using PriteTra.Common;
using PriteTra.Common.Holders;
using VCLib.Common;
using VCLib.Common.Holders.ClientModules;
using VCLib.Entities;
using VCLib.WebApi.Holders.Dto;
using VCLib.WebApi.Providers;
using VCLib.WebApi.Scoped;
using VCLib.WebApi.Services;

namespace VCLib.WebApi.Holders
{
    public class WebApiHolder : HolderBase
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "WebApiHolder");
        private IWebHost host;

        protected virtual IMvcBuilder ConfigureMvc(IMvcBuilder mvcBuilder)
        {
            return mvcBuilder.AddApplicationPart(typeof(WebApiHolder).Assembly).SetCompatibilityVersion(CompatibilityVersion.Version_2_1);
        }

        /// <summary>Adds the base schema's scoped components; schemas add their scoped schema starters.</summary>
        protected virtual void AddSchemaScope(ScopedStarter starter)
        {
            starter.AddComponent(ClientModulesHolder.Key, typeof(ClientModulesHolder));
        }

        /// <summary>
        /// Signs the user in and starts a request scope, for the code that runs on this flow from here; the thread's
        /// principal is the connected user (key, login and role names).
        /// </summary>
        public ScopedStarter BeginScope(BASE_USERS user)
        {
            ParametersHolder.RequestUser = user;
            System.Threading.Thread.CurrentPrincipal = new PriteTra.Authentication.ConnectedUser(user.PrimaryKey is Guid id ? id : Guid.Empty,
                user.Login.Value, (user.RoleNames.Value ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            var scope = new ScopedStarter((Starter)CI.Provider);
            AddSchemaScope(scope);
            Starter.Scope = scope;
            scope.Start();
            return scope;
        }

        protected override void OnLoad(System.Collections.Generic.Dictionary<string, object> data)
        {
            base.OnLoad(data);
            var root = (Starter)CI.Provider;
            if (root == null || !root.Settings.TryGetValue("WebApiPort", out var port))
                return;
            host = new WebHostBuilder()
                .UseKestrel()
                .ConfigureLogging(logging => logging.AddConsole())
                .UseUrls("http://127.0.0.1:" + port)
                .ConfigureServices(services =>
                {
                    services.AddHttpContextAccessor();
                    services.AddAuthentication(SignInHandler.Scheme)
                        .AddScheme<AuthenticationSchemeOptions, SignInHandler>(SignInHandler.Scheme, null);
                    services.AddSingleton(new WebAppNameProvider(root.Settings.TryGetValue("WebAppName", out var name) ? name : "RENNEDOR"));
                    services.AddSingleton(root.GetComponentInfo(EntitiesWebAliasHolder.Key).Get<EntitiesWebAliasHolder>());
                    services.AddSingleton(root.GetComponentInfo(DtoModelHolder.Key).Get<DtoModelHolder>());
                    for (var type = GetType(); typeof(WebApiHolder).IsAssignableFrom(type); type = type.BaseType)
                        services.AddSingleton(type, this);
                    services.AddSingleton<JsonTransformationService>();
                    services.AddScoped(sp => (IComponentProvider)sp.GetRequiredService<IHttpContextAccessor>().HttpContext.Items[typeof(ScopedStarter)]);
                    ConfigureMvc(services.AddMvc());
                })
                .Configure(app => app
                    .UseAuthentication()
                    .Use(async (context, next) =>
                    {
                        var user = context.User.Identity.IsAuthenticated ? BASE_USERS.FindByLogin(context.User.Identity.Name) : null;
                        if (user == null)
                        {
                            context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                            return;
                        }
                        context.Items[typeof(ScopedStarter)] = BeginScope(user);
                        await next();
                    })
                    .UseMvc())
                .Build();
            host.Start();
        }

        protected override void OnUnload()
        {
            host?.StopAsync().Wait();
            host?.Dispose();
            host = null;
            base.OnUnload();
        }
    }

    /// <summary>Sign-in stand-in: HTTP Basic, the login naming a seeded user (no password is checked).</summary>
    internal class SignInHandler : AuthenticationHandler<AuthenticationSchemeOptions>
    {
        public const string Scheme = "Basic";

        public SignInHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, ISystemClock clock)
            : base(options, logger, encoder, clock)
        {
        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            if (!AuthenticationHeaderValue.TryParse(Request.Headers["Authorization"], out var header) || header.Scheme != Scheme)
                return Task.FromResult(AuthenticateResult.NoResult());
            var login = Encoding.UTF8.GetString(Convert.FromBase64String(header.Parameter ?? "")).Split(':')[0];
            if (BASE_USERS.FindByLogin(login) == null)
                return Task.FromResult(AuthenticateResult.Fail("Unknown user " + login));
            var identity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, login) }, Scheme);
            return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(identity), Scheme)));
        }
    }
}

namespace VCLib.WebApi.Scoped
{
    /// <summary>The components of one web request: its own first, then the application server's.</summary>
    public class ScopedStarter : Starter
    {
        public ScopedStarter(Starter root) : base(root)
        {
        }
    }
}

namespace VCLib.WebApi.Scoped.Handlers
{
    /// <summary>Marks a handler that lives in a web request's scope.</summary>
    public interface IScopedHandler
    {
    }
}

namespace VCLib.WebApi.Providers
{
    /// <summary>The web application's name (the WebAppName setting).</summary>
    public class WebAppNameProvider
    {
        public WebAppNameProvider(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
