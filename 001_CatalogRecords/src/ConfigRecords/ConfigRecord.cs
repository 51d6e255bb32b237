/*
 * Holds a configuration record's size, name, path, URL and author as fields.
 */
namespace ConfigRecords
{
	public partial class ConfigRecord : XmlModels.XmlSerializableBase
	{
		public int Width;
		public int Height;
		public string Name;
		public string Path;
		public string Url;
		public string Author;
		bool skipNestedOptional;
	}
} // End of namespace
