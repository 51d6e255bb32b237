/*
 * Packs a named list of File objects into one zip archive and back, for JSON messages where the
 * archive travels as a single base64 Content string. WriteFiles is the only writer, used by both
 * GetContent and GetJsonObject. SetContent is the reader, and FillFromJsonObject clears Files
 * before calling it so the list mirrors the message. The Files getter creates the list on demand,
 * so it never returns null, even after being set to null or after deserialization.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace ISZL.MessageObjects
{
    [Serializable]
    public class FileZip : IMessageObject
    {
        public string Name;
        private List<File> files;

        public List<File> Files
        {
            get
            {
                if (files == null)
                {
                    files = new List<File>();
                }
                return files;
            }
            set
            {
                files = value;
            }
        }

        /// <summary>
        /// Возвращает содержимое списка Files в упакованном(zip) виде в виде массива byte
        /// </summary>
        /// <returns></returns>
        public byte[] GetContent()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                WriteFiles(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Распаковывает content из формата zip и добавляет его в список Files
        /// </summary>
        /// <param name="content"></param>
        public void SetContent(byte[] content)
        {
            // Appends to Files rather than replacing it, so calling this twice doubles the list
            // unless Files is cleared first. Directory entries are skipped, and one 4096-byte
            // buffer is reused for every entry copy.
            using (MemoryStream ms = new MemoryStream(content))
            {
                ZipFile zf = new ZipFile(ms);
                byte[] buffer = new byte[4096];
                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                    {
                        continue;
                    }
                    File file = new File();
                    // The name is taken as stored in the archive; for archives written by
                    // WriteFiles that is the cleaned name.
                    file.Name = zipEntry.Name;
                    using (Stream zipInputStream = zf.GetInputStream(zipEntry))
                    {
                        using (MemoryStream fileMs = new MemoryStream())
                        {
                            StreamUtils.Copy(zf.GetInputStream(zipEntry), fileMs, buffer);
                            file.Content = fileMs.ToArray();
                        }
                    }
                    Files.Add(file);
                }
            }
        }

        #region Члены IMessageObject
        public IDictionary<string,object> GetJsonObject()
        {
            IDictionary<string, object> jsonObject = new Dictionary<string, object>();
            jsonObject["Name"] = Name;
            using (MemoryStream ms = new MemoryStream())
            {
                WriteFiles(ms);
                // GetBuffer with the stream length encodes only the written bytes without an extra
                // copy; ms.Length is still readable because WriteFiles leaves ms open.
                jsonObject["Content"] = Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
            }
            return jsonObject;
        }

        public void FillFromJsonObject(IDictionary<string, object> obj)
        {
            Name = (string)obj["Name"];

            // Cleared before decoding, so a message with a missing or empty Content yields an
            // empty list.
            Files.Clear();

            if (obj.ContainsKey("Content"))
            {
                string base64strContent = (string)obj["Content"];

                if (!String.IsNullOrEmpty(base64strContent))
                {
                    byte[] fileContent = Convert.FromBase64String(base64strContent);
                    SetContent(fileContent);
                }
            }
        }
        #endregion

        private void WriteFiles(MemoryStream ms)
        {
            using (ZipOutputStream zipStream = new ZipOutputStream(ms))
            {
                // Compression level 3 on the library's 0 to 9 scale.
                zipStream.SetLevel(3);
                byte[] buffer = new byte[4096];
                foreach (File file in Files)
                {
                    // Each File needs a non-null Content, since a MemoryStream cannot wrap a null
                    // array. CleanName normalises the entry name, for example turning backslashes
                    // into forward slashes.
                    using (MemoryStream ms1 = new MemoryStream(file.Content))
                    {
                        ZipEntry entry = new ZipEntry(ZipEntry.CleanName(file.Name));
                        entry.Size = ms1.Length;
                        zipStream.PutNextEntry(entry);
                        StreamUtils.Copy(ms1, zipStream, buffer);
                        zipStream.CloseEntry();
                    }
                }
                // Turned off before the using block disposes zipStream: disposing still finishes
                // the archive but no longer closes ms, so callers can read its length and bytes
                // afterwards.
                zipStream.IsStreamOwner = false;
            }
        }
    }
}
