using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ISZL.ImportData.SaveFileJobs;
using ISZL.Server.ImportData.ResultHandlers;

namespace ISZL.Server.ImportData.SaveFileJobs
{
    /// <summary>
    /// Папка маршрута очереди, в которую выгружается файл результата загрузки
    /// </summary>
    public enum TargetDirectory
    {
        /// <summary>Папка исходящих (Output очереди)</summary>
        OUT,
        /// <summary>Папка ФЛК (FlkPath очереди)</summary>
        FLK,
        /// <summary>Папка ошибок (FailPath очереди)</summary>
        LOG,
        /// <summary>Путь, указанный в самом задании (CustomPath)</summary>
        Custom
    }

    /// <summary>
    /// Задание на сохранение одного файла результата загрузки: имя, папка маршрута и содержимое.
    /// Каждое задание становится одним файлом исходящего пакета.
    /// </summary>
    public abstract class SaveFileJob
    {
        public string Filename { get; protected set; }

        public TargetDirectory TargetDirectory { get; protected set; }

        /// <summary>
        /// Папка для TargetDirectory.Custom
        /// </summary>
        public string CustomPath { get; protected set; }

        /// <summary>
        /// Кодировка содержимого (по умолчанию utf-8)
        /// </summary>
        public string CodePage { get; protected set; } = "utf-8";

        /// <summary>
        /// Содержимое файла в его кодировке
        /// </summary>
        public abstract byte[] GetContent();

        protected Encoding GetEncoding()
        {
            return string.IsNullOrEmpty(CodePage) ? Encoding.UTF8 : Encoding.GetEncoding(CodePage);
        }

        public override string ToString()
        {
            return $"{TargetDirectory}: {Filename}";
        }
    }

    /// <summary>
    /// XML-файл, возвращенный хранимой процедурой одной строкой результата
    /// (колонки Filename, Content, CodePage, TargetDirectory, ErrorDescrXPath).
    /// </summary>
    public class XmlSaveFileJob : SaveFileJob
    {
        private readonly object _content;

        /// <summary>
        /// XPath узлов с описанием ошибок в содержимом файла; по ним ошибки переносятся в загрузчик
        /// </summary>
        public string ErrorXPath { get; protected set; }

        public XmlSaveFileJob(IDataReader reader)
        {
            Filename = ReadString(reader, "Filename");
            _content = reader.HasColumn("Content") ? reader["Content"] : null;
            if (_content is DBNull) _content = null;
            string codePage = ReadString(reader, "CodePage");
            if (!string.IsNullOrEmpty(codePage)) CodePage = codePage.Trim();
            ErrorXPath = ReadString(reader, "ErrorDescrXPath");
            CustomPath = ReadString(reader, "CustomPath");
            TargetDirectory = ParseTargetDirectory(reader.HasColumn("TargetDirectory") ? reader["TargetDirectory"] : null);
        }

        public override byte[] GetContent()
        {
            if (_content is byte[] bytes) return bytes;
            if (_content == null) return new byte[0];
            return GetEncoding().GetBytes(Convert.ToString(_content));
        }

        /// <summary>
        /// Папка задается именем (OUT, FLK, LOG, Custom) или номером; пустое значение - OUT
        /// </summary>
        private static TargetDirectory ParseTargetDirectory(object value)
        {
            if (value == null || value is DBNull) return TargetDirectory.OUT;
            if (value is string s)
            {
                if (string.IsNullOrWhiteSpace(s)) return TargetDirectory.OUT;
                return (TargetDirectory)Enum.Parse(typeof(TargetDirectory), s.Trim(), true);
            }
            return (TargetDirectory)Convert.ToInt32(value);
        }

        private static string ReadString(IDataReader reader, string column)
        {
            if (!reader.HasColumn(column)) return null;
            object value = reader[column];
            return value == null || value is DBNull ? null : Convert.ToString(value);
        }
    }

    /// <summary>
    /// Файл ФЛК по ошибкам загрузчика: FLK_P с FNAME, FNAME_I и по одному PR на ошибку.
    /// </summary>
    public class FlkSaveFileJob : SaveFileJob
    {
        /// <summary>
        /// Имя входящего пакета, к которому относится протокол
        /// </summary>
        public string PackageName { get; }

        public IReadOnlyList<LoaderError> Errors { get; }

        public FlkSaveFileJob(string filename, string packageName, IEnumerable<LoaderError> errors, string codePage)
        {
            Filename = filename;
            PackageName = packageName;
            Errors = (errors ?? Enumerable.Empty<LoaderError>()).ToList();
            if (!string.IsNullOrEmpty(codePage)) CodePage = codePage;
            TargetDirectory = TargetDirectory.FLK;
        }

        /// <summary>
        /// Элемент PR одной ошибки
        /// </summary>
        protected virtual XElement ErrorToXElement(LoaderError error)
        {
            return error.ToXElement();
        }

        public virtual XDocument GetDocument()
        {
            return new XDocument(
                new XDeclaration("1.0", CodePage, null),
                new XElement("FLK_P",
                    new XElement("FNAME", System.IO.Path.GetFileNameWithoutExtension(Filename)),
                    new XElement("FNAME_I", System.IO.Path.GetFileNameWithoutExtension(PackageName)),
                    Errors.Select(ErrorToXElement)));
        }

        public override byte[] GetContent()
        {
            XDocument document = GetDocument();
            // XDocument.ToString не выводит декларацию, поэтому она добавляется вручную
            string xml = document.Declaration + Environment.NewLine + document.ToString();
            return GetEncoding().GetBytes(xml);
        }
    }

    /// <summary>
    /// ФЛК по застрахованным лицам для ошибок без привязки к элементу (StringLoaderError): код и комментарий
    /// </summary>
    public class ZlPlainFlkSaveFileJob : FlkSaveFileJob
    {
        public ZlPlainFlkSaveFileJob(string filename, string packageName, IEnumerable<LoaderError> errors, string codePage)
            : base(filename, packageName, errors, codePage)
        {
        }

        protected override XElement ErrorToXElement(LoaderError error)
        {
            return new XElement("PR",
                new XElement("OSHIB", error.Code),
                new XElement("COMMENT", error.Text));
        }
    }

    /// <summary>
    /// ФЛК по застрахованным лицам для ошибок XSD-валидации (XsdLoaderError): код, элемент с ошибкой
    /// (IM_POL), теги записи и комментарий
    /// </summary>
    public class ZlXmlFlkSaveFileJob : FlkSaveFileJob
    {
        public ZlXmlFlkSaveFileJob(string filename, string packageName, IEnumerable<LoaderError> errors, string codePage)
            : base(filename, packageName, errors, codePage)
        {
        }

        protected override XElement ErrorToXElement(LoaderError error)
        {
            XElement pr = new XElement("PR", new XElement("OSHIB", error.Code));
            if (error is XsdLoaderError xsdError && !string.IsNullOrEmpty(xsdError.ElementName))
            {
                pr.Add(new XElement("IM_POL", xsdError.ElementName));
            }
            foreach (var tag in error.Tags)
            {
                if (!string.IsNullOrEmpty(tag.Value)) pr.Add(new XElement(tag.Key, tag.Value));
            }
            pr.Add(new XElement("COMMENT", error.Text));
            return pr;
        }
    }
}
