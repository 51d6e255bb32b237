// Stand-in for the platform (not in the repository): holders of the application server that the schemas
// override or use: the temporary-file folder (which keeps the files uploaded through the web API, by id), the
// web services (SOAP-style services by name) and the users. A FILE saved from the web API (the save's
// FromWebApi parameter) whose content is the 16 bytes of an uploaded file's id takes that file's content.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Server.Holders
{
    /// <summary>The folder for the server's temporary files, made when the holder loads.</summary>
    public class TempFileHolder : HolderBase
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "TempFileHolder");

        protected virtual string TempFolderDefaultPath => System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TempFolder");

        protected override void OnLoad(Dictionary<string, object> data)
        {
            base.OnLoad(data);
            Directory.CreateDirectory(TempFolderDefaultPath);
        }

        /// <summary>Keeps the content as a file of the folder (an upload) and gives its id.</summary>
        public Guid Add(byte[] content)
        {
            var id = Guid.NewGuid();
            File.WriteAllBytes(System.IO.Path.Combine(TempFolderDefaultPath, id.ToString()), content);
            return id;
        }

        /// <summary>The content of the folder's file of that id, null when there is none.</summary>
        public byte[] Get(Guid id)
        {
            var path = System.IO.Path.Combine(TempFolderDefaultPath, id.ToString());
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }

    /// <summary>Puts an uploaded file's content in place of its id in a FILE saved from the web API.</summary>
    public class WebApiFileSaveHandler : BaseHandler
    {
        private ComponentInfo tempFiles;

        public override void Initialize(ComponentInfo info)
        {
            tempFiles = info.Provider.GetComponentInfo(TempFileHolder.Key);
        }

        public override List<ProcessKey> GetNotifyKeys() => new List<ProcessKey> { new ProcessKey("Save") };

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            if (stage == NotifyStage.Prepare && process.GetParameterValue("FromWebApi") is true && process.Object is FILE file
                && file.Content.Value is byte[] id && id.Length == 16 && tempFiles.Get<TempFileHolder>().Get(new Guid(id)) is byte[] content)
                file.Content.Value = content;
        }
    }

    /// <summary>The web services the schemas publish, by name.</summary>
    public class WebServiceHolder
    {
        private readonly Dictionary<string, Type> services = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public static WebServiceHolder CurrentHolder { get; } = new WebServiceHolder();

        public void AddService(string typeName, string name, Type type)
        {
            if (type.FullName != typeName)
                throw new ArgumentException("Service " + name + ": " + type.FullName + " is not " + typeName + ".");
            lock (services)
                services[name] = type;
        }

        public bool TryGetService(string name, out Type type)
        {
            lock (services)
                return services.TryGetValue(name, out type);
        }
    }
}

namespace PriteTra.Server.Holders
{
    /// <summary>The users of the stored user entity, by login, read with the attributes the profile needs.</summary>
    public class UsersHolder : CachedDataHolder<string, BASE_USERS>
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "UsersHolder");
        protected string storedEntity;

        protected virtual PathsCollection GetRequiredAttributes()
        {
            return new PathsCollection(BASE_USERS.siaLogin, BASE_USERS.siaUserID);
        }

        protected override void OnLoad(Dictionary<string, object> data)
        {
            var entity = storedEntity ?? PriteTra.Description.Realization.ObjectDescription.ForType(typeof(BASE_USERS))?.Name;
            var users = new List<BASE_USERS>();
            if (entity != null)
            {
                var query = new Query(entity);
                query.ReturnAttributes = GetRequiredAttributes();
                users = query.Run().OfType<BASE_USERS>().Where(u => !string.IsNullOrEmpty(u.Login.Value)).ToList();
            }
            SetInnerHashtable(data, users.ToDictionary(u => u.Login.Value, StringComparer.OrdinalIgnoreCase));
        }
    }
}
