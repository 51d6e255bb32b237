// Stand-in for the platform (not in the repository): the binary transport's registry of the types it may
// carry, by name.
using System;
using System.Collections.Generic;

namespace PriteTra.Common
{
    public static class BinarySerializer
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        public static void RegisterType<T>(string name)
        {
            lock (types)
                types[name] = typeof(T);
        }
    }
}
