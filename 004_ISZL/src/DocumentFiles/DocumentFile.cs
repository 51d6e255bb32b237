/*
 * Holds a file name and its raw bytes, convertible to and from a string-keyed dictionary.
 */
using System;
using Serialization;

namespace DocumentFiles
{
	[Serializable]
	public partial class DocumentFile : IDictionarySerializable
	{
		public string FileName;
		public byte[] Content;
	}
}
