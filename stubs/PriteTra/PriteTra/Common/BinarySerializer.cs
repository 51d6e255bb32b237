// Stand-in for the platform (not in the repository): the binary transport's registry of the types it may
// carry, by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace PriteTra.Common
{
    public static class BinarySerializer
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        /// <summary>Writes any serializable value (null too) length-prefixed; UnpackObject reads it back.</summary>
        public static void PackObject(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                writer.Write(-1);
                return;
            }
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, value);
                writer.Write((int)ms.Length);
                writer.Write(ms.ToArray());
            }
        }

        public static object UnpackObject(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            if (length < 0)
                return null;
            using (var ms = new MemoryStream(reader.ReadBytes(length)))
                return new BinaryFormatter().Deserialize(ms);
        }

        public static void RegisterType<T>(string name)
        {
            lock (types)
                types[name] = typeof(T);
        }
    }
}
