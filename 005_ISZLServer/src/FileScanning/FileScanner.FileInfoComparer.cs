using System;
using System.Collections.Generic;
using System.IO;

namespace FileScanning
{
    internal partial class FileScanner
    {
        internal partial class FileInfoComparer
        {
            /// <summary>
            /// Options of a scan: which files are taken and in which order they are handed out.
            /// </summary>
            internal class ScanOptions
            {
                /// <summary>
                /// What the files are ordered by.
                /// </summary>
                public enum OrderBy
                {
                    Name,
                    LastWriteTime,
                    CreationTime,
                    Length
                }

                public string SearchPattern { get; set; } = "*";
                public bool Recursive { get; set; }
                public int ThreadCount { get; set; } = 1;
                public OrderBy Order { get; set; } = OrderBy.Name;
                public bool Descending { get; set; }
            }

            public FileInfoComparer(ScanOptions options)
            {
                _options = options ?? new ScanOptions();
            }

            /// <summary>
            /// Orders by the option's key, then by name (ordinal, ignoring case) so that the order is
            /// total; Descending reverses both.
            /// </summary>
            public override int Compare(FileInfo x, FileInfo y)
            {
                if (ReferenceEquals(x, y)) return 0;
                if (x == null) return -1;
                if (y == null) return 1;
                int result;
                switch (_options.Order)
                {
                    case ScanOptions.OrderBy.LastWriteTime:
                        result = x.LastWriteTimeUtc.CompareTo(y.LastWriteTimeUtc);
                        break;
                    case ScanOptions.OrderBy.CreationTime:
                        result = x.CreationTimeUtc.CompareTo(y.CreationTimeUtc);
                        break;
                    case ScanOptions.OrderBy.Length:
                        result = x.Length.CompareTo(y.Length);
                        break;
                    default:
                        result = 0;
                        break;
                }
                if (result == 0)
                {
                    result = StringComparer.OrdinalIgnoreCase.Compare(x.FullName, y.FullName);
                }
                return _options.Descending ? -result : result;
            }
        }
    }
}
