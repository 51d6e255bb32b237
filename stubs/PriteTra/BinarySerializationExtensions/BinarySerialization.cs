// Stand-in for the platform (not in the repository): objects that pack themselves into a binary stream
// (written field by field, read back by a constructor taking a BinaryReader), and the reader/writer
// extensions for nullable byte arrays and nested objects. Each value is written with a tag (null, bytes,
// serialized graph), so ReadObject and ReadNullableByteArray read what WriteObject wrote.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace BinarySerializationExtensions
{
    public interface IBinarySerializable
    {
        string TypeId { get; }
        void Pack(BinaryWriter writer);
    }

    public static class BinaryStreamExtensions
    {
        private const byte NullTag = 0, BytesTag = 1, GraphTag = 2;

        public static void WriteObject(this BinaryWriter writer, object value)
        {
            if (value == null)
            {
                writer.Write(NullTag);
                return;
            }
            byte[] bytes = value as byte[];
            if (bytes == null)
            {
                using (var ms = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(ms, value);
                    bytes = ms.ToArray();
                }
            }
            writer.Write(value is byte[] ? BytesTag : GraphTag);
            writer.Write(bytes.Length);
            writer.Write(bytes);
        }

        public static object ReadObject(this BinaryReader reader)
        {
            byte tag = reader.ReadByte();
            if (tag == NullTag)
                return null;
            byte[] bytes = reader.ReadBytes(reader.ReadInt32());
            if (tag == BytesTag)
                return bytes;
            using (var ms = new MemoryStream(bytes))
                return new BinaryFormatter().Deserialize(ms);
        }

        public static byte[] ReadNullableByteArray(this BinaryReader reader)
        {
            return (byte[])reader.ReadObject();
        }
    }
}
