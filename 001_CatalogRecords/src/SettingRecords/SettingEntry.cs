using XmlModels;

namespace SettingRecords
{
	public partial class SettingEntry : XmlSerializableBase
	{
		/// <summary>
		/// PriceRecord.Setting holds this object by reference, so edits show there too.
		/// </summary>
		public string Value;
	}
} // End of namespace
