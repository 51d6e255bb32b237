// Stand-in for the platform's report engine (not in the repository). CREATE_DOCUMENT makes the process object's
// document by the template named in the report settings file (the process's XmlFilePath, else reports.config
// beside the client program); CREATE_DOCUMENT_FROM_MEMORY by the template the process carries (TemplateName,
// TemplateContent). A template is HTML (UTF-8): {{A.B}} is the value at the path A.B of the object (an entity
// object's fields and links, a structured-data object's elements), {{#L}}...{{/L}} is repeated for each item of
// the list L, its paths read from the item. The output under the process is ReportResults: the filled document.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.Common.Collections;
using VCLib.SDProcessing;
using Path = System.IO.Path;

namespace VCLib.Reports
{
    public class ReportHandler : BaseHandler
    {
        public static readonly ComponentKey Key = new ComponentKey("VCLib", "ReportHandler");

        private static readonly Regex Section = new Regex(@"\{\{#([\w.]+)\}\}(.*?)\{\{/\1\}\}", RegexOptions.Singleline);
        private static readonly Regex Value = new Regex(@"\{\{([\w.]+)\}\}");

        public override List<ProcessKey> GetProcessKeys()
            => new List<ProcessKey> { new ProcessKey("CREATE_DOCUMENT"), new ProcessKey("CREATE_DOCUMENT_FROM_MEMORY") };

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            var name = (string)(process.GetParameterValue("TemplateName") ?? process.GetParameterValue("Template"));
            var template = process.GetParameterValue("TemplateContent") as byte[]
                ?? File.ReadAllBytes(TemplateFile(name, process.GetParameterValue("XmlFilePath") as string));
            var document = Fill(Encoding.UTF8.GetString(template), process.Object);
            processOutput[process] = new ReportResults
            {
                new ReportResult { FileName = Path.GetFileNameWithoutExtension(name) + ".html", Content = Encoding.UTF8.GetBytes(document) }
            };
        }

        /// <summary>The template file the settings file names (its path taken from the settings file's folder).</summary>
        private static string TemplateFile(string name, string settings)
        {
            settings = settings ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports.config");
            var report = XDocument.Load(settings).Root.Elements("report").FirstOrDefault(e => (string)e.Attribute("name") == name)
                ?? throw new InvalidOperationException("The report settings " + settings + " name no template '" + name + "'.");
            return Path.Combine(Path.GetDirectoryName(settings), (string)report.Attribute("file"));
        }

        private static string Fill(string template, object obj)
        {
            template = Section.Replace(template, m => string.Concat(At(obj, m.Groups[1].Value).SelectMany(Items).Select(i => Fill(m.Groups[2].Value, i))));
            return Value.Replace(template, m => System.Security.SecurityElement.Escape(Text(At(obj, m.Groups[1].Value).FirstOrDefault()) ?? ""));
        }

        /// <summary>What the path reaches from the object: elements of a structured-data object, else values or objects.</summary>
        private static IEnumerable<object> At(object obj, string path)
        {
            var names = path.Split('.');
            if (obj is DataObject data)
                return names.Aggregate(new[] { data.Element }.AsEnumerable(), (elements, name) => elements.SelectMany(e => e.ChildNodes.OfType<XmlElement>().Where(c => c.Name == name)))
                    .Select(e => DataObject.At(data.Document, e));
            return Lexem.Values(new PriteTra.Expression.Path(names.Select(n => (ILexem)new StepString(n)).ToArray()), obj);
        }

        /// <summary>The items of a list: a structured-data list's elements; objects of a child list are themselves.</summary>
        private static IEnumerable<object> Items(object list)
            => list is DataObject data ? data.Element.ChildNodes.OfType<XmlElement>().Select(e => (object)DataObject.At(data.Document, e)) : new[] { list };

        private static string Text(object value)
        {
            switch (value)
            {
                case DataObject data: return data.Element.InnerText;
                case DateTime date: return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "dd.MM.yyyy" : "dd.MM.yyyy HH:mm");
                default: return value?.ToString();
            }
        }
    }
}
