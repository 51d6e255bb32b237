/*
 * Describes how one file inside an incoming package is recognised and loaded, built from one XML
 * configuration element. FileLoadScheme holds the name pattern, version, version XPath and code
 * page that LoadScheme.CanLoad matches against package items. When an item matches, it is stored
 * in loadPackageItem for the Loader stages that follow. XMLFileLoadScheme reads these attributes
 * and resolves the XSD and bulk-mapping files under ImportDataProcess.ImportSettingsPath. It also
 * collects child elements as preread XPath settings. Its checks read the owning LoadScheme's
 * IsBulk, so that flag must already be set when the constructor runs.
 */
using ISZL.Processes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ISZL.Server.ImportData.LoadSchemes
{
    #region (IsImportData) Схема обработки файлов входящего пакета
    public abstract class FileLoadScheme
    {
        public string RegexPattern { get; protected set; }
        public bool IsMain { get; protected set; }
        public string Version { get; protected set; }
        public string VersionXPath { get; protected set; }
        public string CodePage { get; protected set; }
        /// <summary>
        /// Set by LoadScheme.CanLoad when a package item matches this scheme. While it is null,
        /// PreRead, ValidateByXsd and LoadToDb skip the scheme.
        /// </summary>
        public LoadPackageItem loadPackageItem { get; set; }
        public override string ToString()
        {
            return $"Pattern: {RegexPattern}, Version: {Version}";
        }
    }
    class XMLFileLoadScheme : FileLoadScheme
    {
        public string XsdSchemeName { get; }
        public string XmlToDBSchemeName { get; }
        public string XmlToDBSchemePath { get; }
        public string StoredProcedure { get; }
        public string XsdSchemePath { get; }
        public int SkipRowsCount { get; }
        public List<XPathPrereadSetting> xPathPrereadSettings { get; }
        /// <summary>
        /// Attribute values are trimmed, and most are lowercased. A missing attribute leaves its
        /// property null until the defaults below apply.
        /// </summary>
        public XMLFileLoadScheme(XElement fileLoadSchemeXml, LoadScheme loadScheme) : base()
        {
            RegexPattern = fileLoadSchemeXml.Attribute("pattern")?.Value.Trim();
            Version = fileLoadSchemeXml.Attribute("version")?.Value.ToLower().Trim();
            XsdSchemeName = fileLoadSchemeXml.Attribute("schema")?.Value.ToLower().Trim();
            XmlToDBSchemeName = fileLoadSchemeXml.Attribute("loadschema")?.Value.ToLower().Trim();
            VersionXPath = fileLoadSchemeXml.Attribute("versionXPath")?.Value.ToLower().Trim();
            CodePage = fileLoadSchemeXml.Attribute("codepage")?.Value.ToLower().Trim();
            // A bulk scheme must name a loadschema file, and a non-bulk scheme must name a
            // procedure (checked below). So every XML file scheme ends up with at least one of the
            // two.
            if (loadScheme.IsBulk && string.IsNullOrEmpty(XmlToDBSchemeName)) throw new Exception("Для Bulk XML-схемы загрузки не указан файл конфигурации bulk-загрузки");
            var main = fileLoadSchemeXml.Attribute("IsMain")?.Value.ToLower();
            // Only the text "true", in any letter case, sets IsMain. A missing or other value
            // gives false.
            IsMain = main != null && main == "true";
            StoredProcedure = fileLoadSchemeXml.Attribute("procedure")?.Value.ToLower();
            if (string.IsNullOrEmpty(StoredProcedure) && !loadScheme.IsBulk) throw new Exception("Для простой XML-схемы загрузки не указана хранимая процедура");
            string platformPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // With no schema attribute, XsdSchemePath stays null, and the Loader then skips XSD
            // validation and preread for this file.
            if (!string.IsNullOrEmpty(XsdSchemeName))
            {
                XsdSchemePath = Path.Combine(ImportDataProcess.ImportSettingsPath, XsdSchemeName);
            }
            else XsdSchemePath = null;
            // Defaults apply only after reading, so an empty attribute is treated the same as a
            // missing one.
            if (string.IsNullOrEmpty(CodePage)) CodePage = "utf-8";
            if (string.IsNullOrEmpty(VersionXPath)) VersionXPath = "//VERSION";

            // Only bulk schemes get a mapping path. XmlToDBSchemeName is known to be non-empty
            // here because of the earlier bulk check.
            if (loadScheme.IsBulk) XmlToDBSchemePath = Path.Combine(ImportDataProcess.ImportSettingsPath, XmlToDBSchemeName);
            // Every child element, whatever its tag, becomes a preread setting. With no children,
            // xPathPrereadSettings stays null, which PreRead tests for.
            var elements = fileLoadSchemeXml.Elements();
            if (elements.Count() > 0)
            {
                xPathPrereadSettings = new List<XPathPrereadSetting>();
                foreach (var element in elements)
                {
                    string xpth = element.Attribute("xpath")?.Value.Trim();
                    string name = element.Attribute("name")?.Value.Trim();
                    // One child element missing either attribute makes the whole scheme fail to
                    // build.
                    if (string.IsNullOrEmpty(xpth) || string.IsNullOrEmpty(name))
                    {
                        throw new Exception("Preread элемент заполнен неверно атрибуты XPath и Name - обязательны.");
                    }
                    var res = new XPathPrereadSetting(xpth, name);

                    xPathPrereadSettings.Add(res);
                }
            }
        }
        public class XPathPrereadSetting
        {
            public string XPath { get; private set; }
            public string Name { get; private set; }
            public XPathPrereadSetting(string xpath, string name)
            {
                XPath = xpath;
                Name = name;
            }
        }
    }

    #endregion
}
