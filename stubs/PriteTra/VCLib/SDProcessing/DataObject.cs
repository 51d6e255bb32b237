// Stand-in for the platform (not in the repository): a structured-data object that the server processes
// return serialized as XML bytes; it keeps the parsed document. A new one is an element named for its type;
// its strings and lists are child elements, a list's items elements inside the list's.
using System.IO;
using System.Text;
using System.Xml;

namespace VCLib.SDProcessing
{
    public class DataObject
    {
        public enum XmlVersion { Unspecified, v31, v1_0 }

        public DataObject(XmlDocument document) { Document = document; Element = document.DocumentElement; }

        private DataObject(XmlDocument document, XmlElement element) { Document = document; Element = element; }

        public XmlDocument Document { get; }

        /// <summary>The element of this object (the document's root for a whole one).</summary>
        public XmlElement Element { get; }

        /// <summary>A new empty object of the named type.</summary>
        public static DataObject GetNewInstance(string name)
        {
            var document = new XmlDocument();
            document.AppendChild(document.CreateElement(name));
            return new DataObject(document);
        }

        /// <summary>Sets a string value (null: an empty element).</summary>
        public void SetString(string name, string value)
        {
            var e = Child(name);
            e.InnerText = value ?? string.Empty;
        }

        /// <summary>Sets a whole-number value.</summary>
        public void SetInt(string name, int value)
        {
            Child(name).InnerText = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string GetString(string name)
        {
            return (Element[name] as XmlElement)?.InnerText;
        }

        /// <summary>The named list of the object (made empty).</summary>
        public DataObjectList SetList(string name)
        {
            var e = Child(name);
            e.RemoveAll();
            return new DataObjectList(Document, e);
        }

        private XmlElement Child(string name)
        {
            var e = Element[name] as XmlElement;
            if (e == null)
                e = (XmlElement)Element.AppendChild(Document.CreateElement(name));
            return e;
        }

        internal static DataObject At(XmlDocument document, XmlElement element) => new DataObject(document, element);

        /// <summary>The whole document as UTF-8 XML bytes (read back with Deserialize).</summary>
        public static byte[] SerializeToByteArray(DataObject obj)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    obj.Document.Save(writer);
                return stream.ToArray();
            }
        }

        public static DataObject Deserialize(byte[] data, XmlVersion version)
        {
            if (data == null) return null;
            var document = new XmlDocument();
            using (var stream = new MemoryStream(data)) document.Load(stream);
            return new DataObject(document);
        }
    }

    /// <summary>A list of a structured-data object: its items are objects of their own.</summary>
    public class DataObjectList
    {
        private readonly XmlDocument document;
        private readonly XmlElement element;

        internal DataObjectList(XmlDocument document, XmlElement element)
        {
            this.document = document;
            this.element = element;
        }

        public int Count => element.ChildNodes.Count;

        /// <summary>Adds a new item of the named type.</summary>
        public DataObject Add(string name)
        {
            var e = (XmlElement)element.AppendChild(document.CreateElement(name));
            return DataObject.At(document, e);
        }
    }
}
