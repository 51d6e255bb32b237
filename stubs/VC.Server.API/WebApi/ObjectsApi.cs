// Stand-in for the platform (not in the repository): the web API's own endpoints for a web form's files and
// new objects. A client uploads a file (POST api/files, multipart/form-data): the server keeps it in its
// temporary-file folder (TempFileHolder) and answers its id. A create (POST api/objects/create/{entity}, a web
// alias with the Save right) makes a new object of the alias's entity and runs WebCreateObjectProcess on it, the
// JSON body's values its parameters (e.g. an uploaded file's id for the schemas' upload initializers); it
// answers the new object's key, or 400 and the message of a ClientInformationException.
using System.Collections.Generic;
using System.IO;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using PriteTra.Common;
using VCLib.Exceptions;
using VCLib.Processes;
using VCLib.Server.Holders;
using VCLib.WebApi.API.Common;
using VCLib.WebApi.Holders;

namespace VCLib.WebApi.API.Controllers
{
    [Route("api/files")]
    public class FilesApiController : ControllerBase
    {
        private readonly IComponentProvider provider;

        public FilesApiController(IComponentProvider provider)
        {
            this.provider = provider;
        }

        [HttpPost]
        public IActionResult Upload(IFormFile file)
        {
            if (file == null)
                return BadRequest();
            using (var content = new MemoryStream())
            {
                file.CopyTo(content);
                return Ok(provider.GetComponentInfo(TempFileHolder.Key).Get<TempFileHolder>().Add(content.ToArray()));
            }
        }
    }

    [Route("api/objects")]
    public class ObjectsApiController : ControllerBase
    {
        [HttpPost("create/{entity}")]
        [TypeFilter(typeof(WebAliasAccessFilter), Arguments = new object[] { WebAliasAccessFilter.Access.Save })]
        public IActionResult Create(string entity, [FromBody] Dictionary<string, string> parameters)
        {
            var alias = (EntitiesWebAlias.Alias)HttpContext.Items["EntitiesWebAlias"];
            var obj = BaseObject.GetInstance(alias.Entity, true);
            var process = WebObjectProcess.CreateObject(obj);
            foreach (var parameter in parameters ?? new Dictionary<string, string>())
                process.SetParameterValue(parameter.Key, parameter.Value);
            try
            {
                process.Run();
            }
            catch (ClientInformationException e)
            {
                return BadRequest(e.Message);
            }
            return Ok(obj.PrimaryKey);
        }
    }
}
