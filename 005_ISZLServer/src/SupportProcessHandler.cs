/*
 * Handles the "UnZip" process. It reads ZIP archive bytes from process.Object and outputs a
 * Dictionary that maps each file entry's name to its bytes. Input that is null or not a byte array
 * yields an empty dictionary. SharpZipLib errors are wrapped in an Exception with a message shown
 * to the user, while other errors are rethrown.
 */
using System;
using System.Collections.Generic;
using VCLib.Common;
using PriteTra.Common;
using System.Data.Common;
using System.IO;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace ISZL.Server
{
    class SupportProcessHandler : BaseHandler
    {
        public override List<ProcessKey> GetProcessKeys()
        {
            var Result = base.GetProcessKeys();
            Result.Add(new ProcessKey("UnZip", null));
            return Result;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "UnZip":
                    try
                    {
                        var contents = process.Object as byte[];
                        // The dictionary is created before the null check, so null input still
                        // produces an empty result instead of no output.
                        var Result = new Dictionary<string, byte[]>();
                        if (contents != null)
                            using (var ms = new MemoryStream(contents))
                            {
                                var zf = new ZipFile(ms);
                                // One 4096-byte buffer is reused for copying every entry.
                                byte[] buf = new byte[4096];                              
                                
                                foreach (ZipEntry entry in zf)
                                {
                                    // Directory entries are skipped, so only file contents reach
                                    // the result.
                                    if (!entry.IsFile)
                                        continue;
                                    using (var file = zf.GetInputStream(entry))
                                    {
                                        using (var memStr = new MemoryStream())
                                        {
                                            StreamUtils.Copy(zf.GetInputStream(entry), memStr, buf);
                                            // Entry names are the dictionary keys, so a second
                                            // entry with the same name makes Add throw
                                            // ArgumentException. That exception is rethrown, not
                                            // wrapped.
                                            Result.Add(entry.Name, memStr.ToArray());
                                        }
                                    }
                                }

                            }
                        processOutput[process] = Result;
                    }
                    catch (Exception ex)
                    {
                        // Only SharpZipLib failures are wrapped in an exception whose message says
                        // the file is not a valid ZIP archive, with the original kept as the inner
                        // exception.
                        if (ex is SharpZipBaseException)
                            throw new Exception("Файл не является корректным ZIP-архивом! Загрузка невозможна, подробности ошибки ниже", ex);
                        throw ex;
                    }
                    break;           
            }
        }
    }
}
