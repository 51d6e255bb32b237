// Stand-in for the platform (not in the repository): DTO models, the named shapes in which the web API sends
// and takes an entity's objects as JSON. They are read from the seed data file's <Dto Name Entity Attributes>
// elements (Attributes: ';'-separated attribute paths, e.g. "How;Way.Name"). The transformation service
// builds an object from such JSON: the stored one when the JSON holds its key, else a new one, with the
// model's plain attributes set from the JSON (links by key).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using PriteTra.Common;
using PriteTra.Description.Realization;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.WebApi.API.Models;
using VCLib.WebApi.Holders.Dto;

namespace VCLib.WebApi.Holders.Dto
{
    public class DtoModel
    {
        public DtoModel(string name, string entity, IEnumerable<string> attributes)
        {
            Name = name;
            Entity = entity;
            Attributes = attributes.ToList();
        }

        public string Name { get; }
        public string Entity { get; }
        public List<string> Attributes { get; }

        public PathsCollection GetRequiredAttributes()
        {
            var paths = new PathsCollection();
            foreach (var a in Attributes)
                paths.Add(ToPath(a));
            return paths;
        }

        /// <summary>The object as JSON: its key and the values at the given paths (the model's when none are given).</summary>
        public string GetDtoResult(BaseObject obj, List<string> paths)
        {
            var json = new JObject();
            var pk = obj.Description.PrimaryKey;
            if (pk != null)
                json[pk.Name] = JToken.FromObject(obj.PrimaryKey);
            foreach (var p in paths != null && paths.Count > 0 ? paths : Attributes)
            {
                var value = obj.GetAttribute(ToPath(p));
                json[p] = value == null ? JValue.CreateNull() : JToken.FromObject(value is BaseObject bo ? bo.PrimaryKey : value);
            }
            return json.ToString();
        }

        internal static ILexem ToPath(string text)
        {
            var steps = text.Split('.').Select(s => (ILexem)new StepString(s)).ToArray();
            return steps.Length == 1 ? steps[0] : new Path(steps);
        }
    }

    public class DtoModelHolder : CachedDataHolder<string, DtoModel>
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "DtoModelHolder");

        protected override void OnLoad(Dictionary<string, object> data)
        {
            var table = new Dictionary<string, DtoModel>(StringComparer.OrdinalIgnoreCase);
            var file = ((Starter)CI.Provider)?.DataFile;
            if (file != null)
                foreach (var e in XDocument.Load(file).Root.Elements("Dto"))
                    table[(string)e.Attribute("Name")] = new DtoModel((string)e.Attribute("Name"), (string)e.Attribute("Entity"),
                        ((string)e.Attribute("Attributes") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            SetInnerHashtable(data, table);
        }
    }
}

namespace VCLib.WebApi.API.Models
{
    /// <summary>An object to delete with the transformation: its entity and key.</summary>
    public class DeleteObject
    {
        public string Entity { get; set; }
        public string Id { get; set; }
    }
}

namespace VCLib.WebApi.Services
{
    public class JsonTransformationState
    {
        public JsonTransformationState(DtoModel dtoModel, JObject json)
        {
            DtoModel = dtoModel;
            Json = json ?? new JObject();
        }

        public DtoModel DtoModel { get; }
        public JObject Json { get; }
    }

    public class JsonTransformationService
    {
        public BaseObject ConvertToBaseObject(JsonTransformationState state, DeleteObject[] deleteObjects)
        {
            foreach (var d in deleteObjects)
                BaseObject.GetInstance(d.Entity, d.Id).Delete();
            var od = ObjectDescription.Get(state.DtoModel.Entity);
            var pk = od.PrimaryKey;
            var key = pk == null ? null : state.Json[pk.Name];
            var obj = key == null || key.Type == JTokenType.Null
                ? BaseObject.GetInstance(od.Name, true)
                : BaseObject.GetInstance(od.Name, key.ToObject<object>());
            foreach (var name in state.DtoModel.Attributes.Where(a => !a.Contains('.') && a != pk?.Name))
            {
                if (!state.Json.TryGetValue(name, out var token))
                    continue;
                var a = obj.Description.GetAttribute(name);
                var field = obj.Fields[a.Name];
                if (token.Type == JTokenType.Null)
                    field.Value = null;
                else if (a.IsLink)
                    field.Value = BaseObject.GetInstance(a.LinkedDescription.Name, token.ToObject<object>());
                else
                    field.Value = token.ToObject(a.ValueType);
            }
            return obj;
        }
    }
}
