/*
 * Declares a report record that carries a single price record reference.
 */
using XmlModels;

namespace ReportRecords
{
	public partial class ReportRecord : XmlSerializableBase
	{
		public PriceRecords.PriceRecord Price;
	}
} // End of namespace
