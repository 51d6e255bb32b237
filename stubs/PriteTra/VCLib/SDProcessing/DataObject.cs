// Stand-in for the platform (not in the repository): a structured-data object that the server processes
// return serialized as XML bytes; it keeps the parsed document.
using System.IO;
using System.Xml;

namespace VCLib.SDProcessing
{
    public class DataObject
    {
        public enum XmlVersion { Unspecified, v31 }

        public DataObject(XmlDocument document) { Document = document; }

        public XmlDocument Document { get; }

        public static DataObject Deserialize(byte[] data, XmlVersion version)
        {
            if (data == null) return null;
            var document = new XmlDocument();
            using (var stream = new MemoryStream(data)) document.Load(stream);
            return new DataObject(document);
        }
    }
}
