/*
 * Describes how a whole incoming zip package is recognised. ZipLoadScheme is built from one
 * configuration element, and each of its child elements becomes a file scheme. CanLoad decides
 * whether a given package fits. It checks the package name against the scheme pattern, then finds
 * an item for each file scheme, either by each file's own version or by the scheme version checked
 * against a main file. As a side effect, CanLoad stores each matched item in the file scheme's
 * loadPackageItem, which the Loader later reads.
 */
using PriteTra.Common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using VCLib.Tools;
using static ISZL.Server.ImportData.LoadSchemes.XMLFileLoadScheme;

namespace ISZL.Server.ImportData.LoadSchemes
{
    #region (IsImportData) Базовая схема обработки входящего пакета
    public abstract class LoadScheme
    {
        protected string _version;
        protected string _regexPattern;
        protected bool _isAdditional;
        protected bool _ignoreFileCount;
        protected bool _isBulk;
        protected string _storedProcedure;
        protected FileLoadScheme _fileLoadSchemeMain;
        /// <summary>
        /// True only when every file scheme has a non-empty Version. The constructor rejects a
        /// scheme with neither its own version nor one per file.
        /// </summary>
        protected bool _allItemsHasVersion;
        public abstract bool CanLoad(LoadPackage loadPackage);
        
        public string Version => _version;
        public string RegexPattern => _regexPattern;
        public bool IsAdditional => _isAdditional;
        public bool IgnoreFileCount => _ignoreFileCount;

        public bool AllItemsVersion => _allItemsHasVersion;
        public bool IsBulk => _isBulk;
        public string StoredProcedure => _storedProcedure;
        public string Entity { get; protected set; }
        public string Loader { get; protected set; }
        public FileLoadScheme FileLoadSchemeMain => _fileLoadSchemeMain;
        public List<FileLoadScheme> FileLoadSchemes { get; protected set; }

        /// <summary>
        /// The base constructor ignores xml; the derived constructor fills every field.
        /// </summary>
        public LoadScheme(XElement xml)
        {
        }

        public override string ToString()
        {
            return $"Pattern: {RegexPattern}, Version: {Version}, Entity: {Entity}";
        }
    }
    class ZipLoadScheme : LoadScheme
    {

        public ZipLoadScheme(XElement xml) : base(xml)
        {
            if (xml == null) throw new Exception("Для создания схемы загрузки передан пустой verificationPattern");
            // A missing version attribute gives "1.0". Version is empty only when the attribute is
            // present but blank, and only then does CanLoad match by per-file versions.
            _version = xml.Attribute("version")?.Value.ToLower().Trim() ?? "1.0";
            _regexPattern = xml.Attribute("pattern")?.Value.Trim();
            if (String.IsNullOrEmpty(_regexPattern)) throw new Exception("Для схемы загрузки не указан pattern");
            var a = xml.Attribute("IsAdditional")?.Value.ToLower();
            // These flags are true only for the text "true" in any letter case.
            _isAdditional = a != null && a == "true";
            var i = xml.Attribute("IgnoreFileCount")?.Value.ToLower();
            _ignoreFileCount = i != null && i == "true";
            var b = xml.Attribute("bulk")?.Value.ToLower();
            _isBulk = b != null && b == "true";

            _storedProcedure = xml.Attribute("procedure")?.Value.ToLower();

            //entity is dispatching entity
            Entity = xml.Attribute("type")?.Value.ToUpper();
            Loader = xml.Attribute("loader")?.Value;
            // The procedure is only required for bulk loads; a non-bulk scheme relies on each file
            // scheme's own procedure.
            if (_isBulk && string.IsNullOrEmpty(_storedProcedure)) throw new Exception("Для bulk-загрузки не указана хранимая процедура");
            if (string.IsNullOrEmpty(_version) && IgnoreFileCount) throw new Exception("Версия не может быть пустой при IgnoreFileCount=true");
            if (string.IsNullOrEmpty(Entity)) throw new Exception("Не заполнено поле type. Поле type должно содержать тип загружаемой сущности.");
            var fileSchemes = xml.Elements();
            // An element with no child elements is rejected, so FileLoadSchemes is never empty
            // after construction.
            if (fileSchemes == null || fileSchemes.Count() == 0) throw new Exception("Для схемы загрузки не указаны загружаемые файлы");
            FileLoadSchemes = new List<FileLoadScheme>();
            _allItemsHasVersion = true; //каждый loadschemeitem имеет свою версию
            foreach (var fileSchemeXml in fileSchemes)
            {
                FileLoadScheme fileScheme;
                string filescheme;
                // Any PackageType, including a missing one, yields an XMLFileLoadScheme.
                switch (filescheme = fileSchemeXml.Attribute("PackageType")?.Value.ToUpper().Trim())
                {                    
                    case "XML":
                        {
                            // The file scheme reads IsBulk from this object, which is why the bulk
                            // flag is parsed above this loop.
                            fileScheme = new XMLFileLoadScheme(fileSchemeXml, this);
                        }
                        break;
                    default:
                        {
                            fileScheme = new XMLFileLoadScheme(fileSchemeXml, this);
                        }
                        break;
                }
                if (string.IsNullOrEmpty(fileScheme.Version))
                {
                    _allItemsHasVersion = false;
                }
                FileLoadSchemes.Add(fileScheme);
                // If several file schemes are marked IsMain, the first one in document order
                // becomes the main scheme.
                if (_fileLoadSchemeMain == null && fileScheme.IsMain)
                {
                    _fileLoadSchemeMain = fileScheme;
                }
            }
            // For example, version="" with one file scheme lacking a version fails here. With
            // every file versioned, the per-file branch of CanLoad is used.
            if(String.IsNullOrEmpty(_version) && !_allItemsHasVersion)
            {
                throw new Exception("verificationPattern содержит ошибку. Для схемы загрузки не указана версия и версия не указана для каждого файла.");
            }
        }

        /// <summary>
        /// Returns true only for a ZipLoadPackage whose name matches RegexPattern and whose items
        /// satisfy the file schemes. Matched items are stored on the file schemes.
        /// </summary>
        public override bool CanLoad(LoadPackage loadPackage)
        {
            if (loadPackage is ZipLoadPackage zipLoadPackage)
            {
                if (!Regex.IsMatch(loadPackage.Name, RegexPattern))
                {
                    return false;
                }
                else
                {

                    // Per-file branch. Each file scheme takes the first item whose name matches
                    // its pattern and whose version, read through GetVersion with that scheme,
                    // equals the scheme's Version. For example, with schemes for "A.*" version "2"
                    // and "B.*" version "1", an item A with version "1" fails the whole package.
                    if (string.IsNullOrEmpty(Version))
                    {
                        foreach (FileLoadScheme fileLoadScheme in FileLoadSchemes)
                        {
                            bool fileFounded = false;
                            foreach (LoadPackageItem loadPackageItem in loadPackage.LoadPackageItems)
                            {
                                if (Regex.IsMatch(loadPackageItem.Name, fileLoadScheme.RegexPattern)
                                    && fileLoadScheme.Version == loadPackageItem.GetVersion(fileLoadScheme))
                                {
                                    fileLoadScheme.loadPackageItem = loadPackageItem;
                                    fileFounded = true;
                                    break;
                                }
                            }
                            if (!fileFounded)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    else
                    {
                        //VersionScheme (exists all items versions) || Loadscheme version != "*"
                        //1. Если версия в событии указана, то грузим по ней (пытаемся в текущей или более новой)
                        //2. Если версия в событии не указана - грузим по версии в мэйн-файле
                        bool matchedByMainFile = false;
                        // Versioned branch. With a main file, its version decides the match;
                        // without one, the highest version among the found files does.
                        if (FileLoadSchemeMain != null)
                        {
                            // Locates the package's main item by the main scheme's pattern and
                            // exposes it as LoadPackageItemMain.
                            loadPackage.CalcLoadPackageItemMain(FileLoadSchemeMain.RegexPattern);
                            if (loadPackage.LoadPackageItemMain == null)
                            {
                                //mail file not exists
                                return false;
                            }
                            else
                            {
                                // "*" accepts any main-file version; otherwise the strings must be
                                // equal. For example, Version "1.1" against a main file at "1.0"
                                // returns false.
                                if (Version == "*" || Version == loadPackage.LoadPackageItemMain.GetVersion(FileLoadSchemeMain))
                                {
                                    FileLoadSchemeMain.loadPackageItem = loadPackage.LoadPackageItemMain;
                                    matchedByMainFile = true;
                                }
                                else return false;
                            }
                        }

                        string maxVersion = "";
                        int foundFileCount = 0;
                        foreach (FileLoadScheme fileLoadScheme in FileLoadSchemes)
                        {
                            // A scheme that already holds an item, such as the main scheme set
                            // just above, is counted without searching again.
                            if (fileLoadScheme.loadPackageItem is LoadPackageItem) //mainFile, but founded older
                            {
                                foundFileCount++;
                            }
                            else
                            {
                                // Each scheme takes the first item whose name matches its pattern.
                                // Later matching items are not considered.
                                foreach (XMLLoadPackageItem loadPackageItem in loadPackage.LoadPackageItems)
                                {
                                    if (Regex.IsMatch(loadPackageItem.Name, fileLoadScheme.RegexPattern))
                                    {
                                        var ver = loadPackageItem.GetVersion(fileLoadScheme);
                                        // Keeps the largest version by String.Compare. For
                                        // example, found versions "1.0" then "1.2" leave
                                        // maxVersion "1.2".
                                        if (String.IsNullOrEmpty(maxVersion) || String.Compare(maxVersion, ver) < 0)
                                        {
                                            maxVersion = ver;
                                        }
                                        fileLoadScheme.loadPackageItem = loadPackageItem;
                                        foundFileCount++;
                                        break;
                                    }
                                }
                            }
                        }
                        if (matchedByMainFile)
                        {
                            // When the main file fixed the version, only the count matters. With 3
                            // schemes and 2 found, this returns false unless IgnoreFileCount is
                            // set.
                            if (IgnoreFileCount || foundFileCount == FileLoadSchemes.Count) return true;
                            else return false;
                        }
                        else
                        {
                            // Without a main file, at least one file must be found and its highest
                            // version must equal Version, unless Version is "*".
                            return (Version == "*" || Version == maxVersion)
                                && foundFileCount > 0 && 
                                (IgnoreFileCount || foundFileCount == FileLoadSchemes.Count);
                        }
                    }
                }
            }
            return false;
        }
    }
    #endregion
}
