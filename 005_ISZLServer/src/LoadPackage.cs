using ISZL.Server.ImportData.LoadSchemes;
using ISZL.Processes;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using VCLib.Processes;

namespace ISZL.Server
{
    /// <summary>
    /// Модель файла информации, перемещаемого в/из ТФОМС (Именно файла, а не входящего/исходящего пакета!)
    /// </summary>
    public abstract class LoadPackageItem
    {

        #region Свойства и поля

        /// <summary>
        /// Имя файла
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Флаг, является ли данный файл главным в загружаемом пакете.
        /// Информация этого файла будет привязана ко всем файлам входящего пакета.
        /// </summary>
        public bool IsMain { get; protected set; }

        /// <summary>
        /// Расширение файла
        /// </summary>
        public string Extension
        {
            get
            {
                // Taken from Name rather than Path, so this is the extension of the name inside
                // the package, upper-cased for zip items.
                return System.IO.Path.GetExtension(Name);
            }
        }

        /// <summary>
        /// Путь к временному файлу
        /// </summary>
        public string Path { get; protected set; }

        /// <summary>
        /// Версия файла
        /// </summary>
        public abstract string GetVersion(FileLoadScheme loadScheme);

        /// <summary>
        /// Содержимое файла
        /// </summary>
        public virtual byte[] Content
        {
            get
            {
                // Reads the temp file on every access; nothing is cached.
                return File.ReadAllBytes(Path);
            }
        }

        #endregion

        protected LoadPackageItem()
        {

        }
    }



    public class XMLLoadPackageItem : LoadPackageItem
    {
        public FileLoadScheme FileLoadScheme { get; set; }

        private XDocument _xDoc = null;
        /// <summary>
        /// XML-документ, предварительно перегруженный в XDocument при проверках
        /// </summary>
        public XDocument XDoc
        {
            get
            {
                // Parses once and keeps the result; a missing or empty file leaves XDoc null.
                // Content is read up to three times here because each access rereads the file.
                if (_xDoc == null && Content != null && Content.Length > 0)
                {
                    using (MemoryStream ms = new MemoryStream(Content))
                    {
                        _xDoc = XDocument.Load(ms);
                    }
                }
                return _xDoc;
            }
        }

        /// <summary>
        /// Список предварительно вычитанных элементов
        /// </summary>
        public SortedDictionary<string, string> PrereadElements { get; } = new SortedDictionary<string, string>();

        public XMLLoadPackageItem(string filename, string path)
        {
            Name = filename;
            Path = path;
        }

        /// <summary>
        /// Получить версию XMLшки
        /// </summary>
        public override string GetVersion(FileLoadScheme fileLoadScheme)
        {
            try
            {
                // A missing tag gives a null version; ToLower then throws, and that ends in the
                // general catch, so a missing tag is reported as a structure error.
                string version = XDoc.XPathSelectElement(fileLoadScheme.VersionXPath)?.Value;
                return version.ToLower().Trim() ?? "";
            }
            catch (XmlException xmle)
            {
                // Malformed XML keeps the parser exception as the inner exception; other failures
                // drop it.
                throw new System.Exception("Некорректная структура файла " + this.Name + "! Не удалось найти тег версии по XPath " + fileLoadScheme.VersionXPath, xmle);
            }
            catch (System.Exception)
            {
                throw new System.Exception("Некорректная структура файла " + this.Name + "! Не удалось найти тег версии по XPath " + fileLoadScheme.VersionXPath);
            }

        }
    }


    /// <summary>
    /// Модель пакета информации, перемещаемого в/из ТФОМС
    /// </summary>
    public abstract class LoadPackage
    {

        /// <summary>
        /// Имя пакета
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Имя пакета без расширения
        /// </summary>
        public string NameNoExtension
        {
            get
            {
                return System.IO.Path.GetFileNameWithoutExtension(Name);
            }
        }

        /// <summary>
        /// Путь к временной папке по загружаемому пакету
        /// </summary>
        public string Path { get; protected set; }

        /// <summary>
        /// Номер версии выходного пакета
        /// </summary>
        protected string VersionMax { get; set; }
        

        /// <summary>
        /// Информация вложенных в пакет файлов
        /// </summary>
        public List<LoadPackageItem> LoadPackageItems { get; protected set; }

        /// <summary>
        /// Главный XML-файл загружаемого пакета
        /// </summary>
        public LoadPackageItem LoadPackageItemMain { get; protected set; }

        public abstract void CalcLoadPackageItemMain(string RegexPattern);

        /// <summary>
        /// Содержимое пакета
        /// </summary>
        public virtual byte[] Content
        {
            get
            {
                return File.ReadAllBytes(Path);
            }
        }

        protected LoadPackage()
        {

        }
    }

    /// <summary>
    /// Модель ZIP-пакета, который приемлет ТФОМС, а так же отправляет наружу
    /// </summary>
    internal class ZipLoadPackage : LoadPackage
    {
        public ZipLoadPackage(string zipName, string tempFilePath)
        {
            // The file is read before the name is checked, so a missing file fails before an empty
            // name does.
            var zipBytes = File.ReadAllBytes(tempFilePath);

            // формируем временый путь файла
            this.Path = tempFilePath;

            // Name is checked after Path has already been set.
            if (string.IsNullOrEmpty(zipName))
                throw new System.ArgumentNullException("zipName");

            if (zipBytes == null || zipBytes.Length == 0)
                throw new System.ArgumentNullException("zipBytes");

            // формируем имя, приводим к верхнему регистру чтобы не было разночтений со строчными буквами и т.п. типчиков
            Name = zipName.ToUpper();

            // Заполняем список файлов, но в ICSharpZip Entry - приватный класс, поэтому приходится дублировать данные в моих объектах
            LoadPackageItems = new List<LoadPackageItem>();

            // Распаковка во временную папку
            var unzipped = SupportProcess.UnzipRun(zipBytes);

            // Each unzipped entry is written to its own temp file, and every item is an XML item
            // whatever its extension.
            for (int i = 0; i < unzipped.Count; i++)
            {
                var file = unzipped.ElementAt(i);
                string path = TempFileLoadProcess.Run(file.Value);
                // Entry names are upper-cased and trimmed, so main-file patterns must match
                // upper-case names.
                LoadPackageItem loadPackageItem = new XMLLoadPackageItem(file.Key.ToUpper().Trim(), path);
                LoadPackageItems.Add(loadPackageItem);
            }
        }

        public override void CalcLoadPackageItemMain(string RegexPattern)
        {
            // Casts every item to XMLLoadPackageItem; the first name that matches wins, and with
            // no match the main item stays unchanged (null on a new package).
            foreach (XMLLoadPackageItem li in this.LoadPackageItems)
            {
                if (Regex.IsMatch(li.Name, RegexPattern))
                {
                    this.LoadPackageItemMain = li;
                    break;
                }
            }
        }
    }
}
