/*
 * Groups a caption with a privately held list of document files, convertible to and from a
 * string-keyed dictionary.
 */
using System;
using System.Collections.Generic;
using DocumentFiles;
using Serialization;

namespace Documents
{
	[Serializable]
	public partial class DocumentBundle : IDictionarySerializable
	{
		public string Caption;
		private List<DocumentFile> Files;
	}
}
