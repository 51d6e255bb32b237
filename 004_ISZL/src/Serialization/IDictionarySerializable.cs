/*
 * Contract for converting an object to and from a string-keyed dictionary of values.
 */
using System.Collections.Generic;

namespace Serialization
{
	public interface IDictionarySerializable
	{
		IDictionary<string, object> ToDictionary();
		void FromDictionary(IDictionary<string, object> values);
	}
}
