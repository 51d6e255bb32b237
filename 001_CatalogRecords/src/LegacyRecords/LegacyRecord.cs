namespace LegacyRecords
{
	/// <summary>
	/// Unlike the other records, this type does not derive from XmlSerializableBase.
	/// </summary>
	public class LegacyRecord
	{
		public System.Collections.ArrayList Entries;
	}
} // End of namespace
