// Stand-in for the platform (not in the repository): web aliases, the names under which the web API serves
// an entity. They are read from the seed data file's <WebAlias Name Entity Access Roles> elements: Access is
// the mask of rights the alias grants, Roles the roles (';'-separated, none: every user) that may use it.
// WebAliasAccessFilter puts the alias (and the DTO model named by the route's "alias") into HttpContext.Items,
// or answers 404 for an unknown alias and 403 for one of another entity, without the right or the role.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using PriteTra.Common;
using PriteTra.Common.Holders;
using PriteTra.Description.Realization;
using VCLib.Common;
using VCLib.Entities;
using VCLib.WebApi.Holders;
using VCLib.WebApi.Holders.Dto;
using VCLib.WebApi.Providers;

namespace VCLib.WebApi.API.Common
{
    public class WebAliasAccessFilter : IActionFilter
    {
        /// <summary>The rights an alias grants (its Access mask is a sum of them).</summary>
        [Flags]
        public enum Access
        {
            Get = 1,
            Save = 2,
            Execute = 4,
            Delete = 8,
            /// <summary>Reading objects by filters, a read.</summary>
            GetFilters = Get
        }

        private readonly int access;
        private readonly string entity;
        private readonly EntitiesWebAliasHolder aliases;
        private readonly DtoModelHolder dtoModels;

        public WebAliasAccessFilter(int access, string entity, EntitiesWebAliasHolder aliases, DtoModelHolder dtoModels)
        {
            this.access = access;
            this.entity = entity;
            this.aliases = aliases;
            this.dtoModels = dtoModels;
        }

        /// <summary>Without an entity the alias may be of any entity.</summary>
        public WebAliasAccessFilter(Access access, EntitiesWebAliasHolder aliases, DtoModelHolder dtoModels, string entity = null)
            : this((int)access, entity, aliases, dtoModels)
        {
        }

        public void OnActionExecuting(ActionExecutingContext context)
        {
            if (!aliases.TryGetValue(context.RouteData.Values["entity"] as string ?? "", out var alias))
            {
                context.Result = new NotFoundResult();
                return;
            }
            var user = ParametersHolder.CurrentHolder.GetCurrentUser() as BASE_USERS;
            if ((entity != null && !ObjectDescription.Get(alias.Entity).Is(entity)) || (alias.Access & access) != access
                || (alias.Roles.Length > 0 && (user == null || !alias.Roles.Any(user.IsInRole))))
            {
                context.Result = new StatusCodeResult(403);
                return;
            }
            context.HttpContext.Items["EntitiesWebAlias"] = alias;
            if (context.RouteData.Values["alias"] is string dtoName)
            {
                if (!dtoModels.TryGetValue(dtoName, out var dto) || !ObjectDescription.Get(alias.Entity).Is(dto.Entity))
                {
                    context.Result = new NotFoundResult();
                    return;
                }
                context.HttpContext.Items["DTO"] = dto;
            }
        }

        public void OnActionExecuted(ActionExecutedContext context)
        {
        }
    }
}

namespace VCLib.WebApi.Holders
{
    using PriteTra.Expression;
    using VCLib.WebApi.API.Common;
    using VCLib.WebApi.API.Models;

    public static class EntitiesWebAlias
    {
        public class Alias
        {
            public string Name { get; set; }
            public string Entity { get; set; }
            public int Access { get; set; }
            public string[] Roles { get; set; }
        }
    }

    public class EntitiesWebAliasHolder : CachedDataHolder<string, EntitiesWebAlias.Alias>
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "EntitiesWebAliasHolder");

        /// <summary>
        /// The entity's first alias by name, null when it has none. The stand-in serves one web application and
        /// its aliases are all of the first level, so appName and level pick nothing further.
        /// </summary>
        public EntitiesWebAlias.Alias GetDefaultAlias(string appName, string entity, int level)
        {
            return GetValues().Where(a => string.Equals(a.Entity, entity, StringComparison.OrdinalIgnoreCase))
                .OrderBy(a => a.Name, StringComparer.OrdinalIgnoreCase).FirstOrDefault();
        }

        /// <summary>
        /// The conditions of a filter request on the alias's entity: each filter compares the attribute path
        /// (e.g. "Way.Name") with its value. The DTO model, when given, limits them to its attributes; the
        /// context (a code of the alias) adds none in the stand-in.
        /// </summary>
        public IEnumerable<ILexem> GetFilters(EntitiesWebAlias.Alias alias, DtoModel dto, FilterRequest filter, string context)
        {
            var result = new List<ILexem>();
            foreach (var f in filter?.Filters ?? new List<FilterRequest.Filter>())
            {
                if (dto != null && !dto.Attributes.Contains(f.Attribute, StringComparer.OrdinalIgnoreCase))
                    throw new ArgumentException("The attribute " + f.Attribute + " is not in the model " + dto.Name + ".");
                result.Add(new Criterion(DtoModel.ToPath(f.Attribute), new ConstOperand(f.Value), f.Operator));
            }
            return result;
        }

        protected override void OnLoad(Dictionary<string, object> data)
        {
            var table = new Dictionary<string, EntitiesWebAlias.Alias>(StringComparer.OrdinalIgnoreCase);
            var file = ((Starter)CI.Provider)?.DataFile;
            if (file != null)
                foreach (var e in XDocument.Load(file).Root.Elements("WebAlias"))
                    table[(string)e.Attribute("Name")] = new EntitiesWebAlias.Alias
                    {
                        Name = (string)e.Attribute("Name"),
                        Entity = (string)e.Attribute("Entity"),
                        Access = (int?)e.Attribute("Access") ?? 0,
                        Roles = ((string)e.Attribute("Roles") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    };
            SetInnerHashtable(data, table);
        }
    }
}

namespace VCLib.WebApi.API.Controllers
{
    /// <summary>The base of the schemas' web API controllers.</summary>
    public abstract class BaseApiController : ControllerBase
    {
        protected BaseApiController(WebAppNameProvider appNameProvider, EntitiesWebAliasHolder entitiesWebAliasHolder, DtoModelHolder dtoModelHolder, WebApiHolder webApiHolder)
        {
            AppNameProvider = appNameProvider;
            EntitiesWebAliasHolder = entitiesWebAliasHolder;
            DtoModelHolder = dtoModelHolder;
            WebApiHolder = webApiHolder;
        }

        protected WebAppNameProvider AppNameProvider { get; }
        protected EntitiesWebAliasHolder EntitiesWebAliasHolder { get; }
        protected DtoModelHolder DtoModelHolder { get; }
        protected WebApiHolder WebApiHolder { get; }

        /// <summary>The web application's name.</summary>
        protected string AppName => AppNameProvider?.Name;
    }
}
