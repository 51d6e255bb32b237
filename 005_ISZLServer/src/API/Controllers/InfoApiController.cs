/*
 * Exposes the upload package types as a web API that lists what can be uploaded, either for all
 * entities or for one entity. The parameterless GetUploads takes every package type from the
 * PackageTypeHolder component. The entity overload reads the alias that WebAliasAccessFilter
 * resolved, collects the entity's object description with its derived descriptions, and gathers
 * the package types of each. Both pass the types through BuildPackageTypesResponse, which keeps
 * only types whose entity has a default web alias for this application and pairs each with that
 * alias.
 */
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Description;
using ISZL.Entities;
using ISZL.Entities.Holders;
using ISZL.Server.API.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using VCLib.WebApi.API.Common;
using VCLib.WebApi.API.Controllers;
using VCLib.WebApi.API.Models;
using VCLib.WebApi.Holders;
using VCLib.WebApi.Holders.Dto;
using VCLib.WebApi.Providers;

namespace ISZL.Server.API.Controllers
{
    [Route("api/info/[action]")]
    [ApiController]
    public class InfoApiController : BaseApiController
    {
        /// <summary>
        /// Component info resolved once in the constructor; the holder itself is taken from it on
        /// every request through Get&lt;PackageTypeHolder&gt;().
        /// </summary>
        private readonly VCLib.Common.ComponentInfo _packageTypeHolder;

        public InfoApiController(WebAppNameProvider appNameProvider, EntitiesWebAliasHolder entitiesWebAliasHolder,
            DtoModelHolder dtoModelHolder, WebApiHolder webApiHolder, IComponentProvider provider) : base(
            appNameProvider, entitiesWebAliasHolder, dtoModelHolder, webApiHolder)
        {
            _packageTypeHolder = provider.GetComponentInfo(PackageTypeHolder.Key);
        }
        
        /// <summary>
        ///     Получить информацию о доступных типах пакетов загрузки
        /// </summary>
        /// <returns>Результаты с информацией об доступных типах пакетов загрузки.</returns>
        [ActionName("get")]
        [HttpGet("uploads")]
        public IActionResult GetUploads()
        {
            var packageTypes = _packageTypeHolder.Get<PackageTypeHolder>().GetPackageTypes().ToList();
            var result = BuildPackageTypesResponse(packageTypes).ToList();

            return Ok(result);
        }

        
        /// <summary>
        ///     Получить информацию о доступных типах пакетов загрузки по сущности
        /// </summary>
        /// <param name="entity">Сущность для получения типов пакетов загрузки.</param>
        /// <returns>Результаты с информацией об доступных типах пакетов загрузки по сущности.</returns>
        [ActionName("get")]
        [HttpGet("uploads/{entity}")]
        [TypeFilter(typeof(WebAliasAccessFilter), Arguments = new object[] { WebAliasAccessFilter.Access.GetFilters })]
        public IActionResult GetUploads(string entity)
        {
            // Expects WebAliasAccessFilter to have stored the resolved alias under
            // "EntitiesWebAlias"; the entity route value is not read directly here.
            var alias = (VCLib.WebApi.Holders.EntitiesWebAlias.Alias)HttpContext.Items["EntitiesWebAlias"];
            IObjectDescription od = BaseObject.GetObjectDescription(alias.Entity);

            // Derived descriptions plus the requested description itself, so package types
            // registered for the entity or for any of its subtypes are returned.
            var childDescriptions = ObjectDescriptionHelper.CurrentSet.GetDerivedDescriptions(od).ToList();
            childDescriptions.Add(od);

            var packageTypes = new List<PACKAGE_TYPE>();
            
            foreach (IObjectDescription generalEntityName in childDescriptions)
            {
                packageTypes.AddRange(_packageTypeHolder.Get<PackageTypeHolder>()
                    .GetPackageTypesByBaseObjectDescription(generalEntityName));
            }

            var result = BuildPackageTypesResponse(packageTypes).ToList();

            return Ok(result);
        }

        private IEnumerable<PackageTypes> BuildPackageTypesResponse(
            IEnumerable<PACKAGE_TYPE> packageTypes)
        {
            // GetDefaultAlias is called twice per package type, once to filter and once to build
            // the response, with the same arguments both times; types whose entity has no default
            // alias in this application are dropped, so clients only see types they can address.
            return packageTypes.Where(x =>
                    EntitiesWebAliasHolder.GetDefaultAlias(AppName, x.Entities.FullName,
                        1) !=
                    null)
                .Select(x =>
                {
                    VCLib.WebApi.Holders.EntitiesWebAlias.Alias entityName = EntitiesWebAliasHolder.GetDefaultAlias(AppName,
                        x.Entities.FullName,
                        1);

                    return new PackageTypes(x, entityName);
                })
                .ToList();
        }
    }
}
