/*
 * Declares a contact record that carries a first and last name.
 */
namespace ContactRecords
{
	public partial class ContactRecord : XmlModels.XmlSerializableBase
	{
		public string FirstName;
		public string LastName;
	}
} // End of namespace
