/*
 * Converts a document file to and from a dictionary whose keys are the property names FileName and
 * Content.
 */
using System.Collections.Generic;

namespace DocumentFiles
{
	public partial class DocumentFile
	{
		public IDictionary<string, object> ToDictionary()
		{
			return new Dictionary<string, object>
			{
				{ nameof(FileName), FileName },
				{ nameof(Content), Content },
			};
		}

		public void FromDictionary(IDictionary<string, object> values)
		{
			// A missing key gives null, and a value of another type makes the cast throw.
			FileName = values.TryGetValue(nameof(FileName), out object fileName) ? (string)fileName : null;
			Content = values.TryGetValue(nameof(Content), out object content) ? (byte[])content : null;
		}
	}
}
