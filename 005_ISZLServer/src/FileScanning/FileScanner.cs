/*
 * Holds scanner state in fields: a public Counts map, options, a thread array, a root path, a
 * _syncRoot object and a FileBlob list. The nested FileInfoComparer keeps its own ScanOptions.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FileStore;

namespace FileScanning
{
    internal partial class FileScanner
    {
        public Dictionary<string, int> Counts;
        private FileInfoComparer.ScanOptions _options;
        private Thread[] _threads;
        private string _rootPath;
        private object _syncRoot;
        private List<FileBlob> _blobs;

        internal partial class FileInfoComparer : Comparer<FileInfo>
        {
            private ScanOptions _options;
        }
    }
}
