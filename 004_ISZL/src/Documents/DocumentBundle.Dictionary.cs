/*
 * Converts a bundle to and from a dictionary with a caption and a list of file dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFiles;

namespace Documents
{
	public partial class DocumentBundle
	{
		/// <summary>
		/// A null Files list is written as null, not as an empty list.
		/// </summary>
		public IDictionary<string, object> ToDictionary()
		{
			return new Dictionary<string, object>
			{
				{ nameof(Caption), Caption },
				{ nameof(Files), Files?.Select(f => f.ToDictionary()).ToList() },
			};
		}

		public void FromDictionary(IDictionary<string, object> values)
		{
			Caption = values.TryGetValue(nameof(Caption), out object caption) ? (string)caption : null;
			// Files is restored only when the value is a sequence of dictionaries; the list
			// written by ToDictionary is one. Any other value leaves Files null.
			Files = values.TryGetValue(nameof(Files), out object files) && files is IEnumerable<IDictionary<string, object>> items
				? items.Select(item => { var file = new DocumentFile(); file.FromDictionary(item); return file; }).ToList()
				: null;
		}
	}
}
