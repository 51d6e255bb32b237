/*
 * Holds a path, key bytes and a FileInfo in private fields.
 */
using System.IO;

namespace FileStore
{
    public class FileBlob
    {
        private string path;
        private byte[] key;
        private FileInfo fileInfo;
    }
}
