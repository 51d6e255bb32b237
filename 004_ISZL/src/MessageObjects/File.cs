/*
 * Carries one named file in JSON messages, with its bytes sent as a base64 string under Content.
 * GetJsonObject leaves the Content key out when the bytes are null or empty, and
 * FillFromJsonObject accepts that shape back.
 */
using System;
using System.Collections.Generic;

namespace ISZL.MessageObjects
{
    [Serializable]
    public class File : IMessageObject
    {
        public string Name;
        public byte[] Content;

        #region Члены IMessageObject

        public IDictionary<string, object> GetJsonObject()
        {
            IDictionary<string, object> obj = new Dictionary<string, object>();
            obj["Name"] = Name;

            // Example: a 3-byte Content becomes a 4-character base64 string, while an empty array
            // writes no Content key at all.
            if (Content != null && Content.Length > 0)
            {
                // Конвертирование Content из byte[] в base64 строку
                obj["Content"] = Convert.ToBase64String(Content);
            }
            return obj;
        }

        public void FillFromJsonObject(IDictionary<string, object> obj)
        {
            // Name is read without a ContainsKey check, so a missing Name key fails. With no
            // Content key the current Content is kept; an empty or null string clears it.
            Name = (string)obj["Name"];

            if (obj.ContainsKey("Content"))
            {
                string base64strContent = (string)obj["Content"];

                if (!String.IsNullOrEmpty(base64strContent))
                {
                    // Конвертирование Content из base64 строки в массив byte[]
                    Content = Convert.FromBase64String(base64strContent);
                }
                else if (Content != null)
                {
                    Content = null;
                }
            }
        }
        #endregion
    }
}
