/*
 * Converts an object to and from a JSON-style string-keyed dictionary.
 */
using System.Collections.Generic;

namespace ISZL.MessageObjects
{
    public interface IMessageObject
    {
        IDictionary<string, object> GetJsonObject();
        void FillFromJsonObject(IDictionary<string, object> obj); 
    }
}
