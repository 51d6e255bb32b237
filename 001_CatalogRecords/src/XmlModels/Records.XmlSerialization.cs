// The XML parts of the record classes: each names its element after its class and writes its fields.
namespace CatalogRecords
{
	public partial class CatalogRecord
	{
		/// <summary>
		/// The element name is a fixed literal, not taken from the type, so renaming the class
		/// leaves the XML element name unchanged, and anything reading this XML must match this
		/// exact text.
		/// </summary>
		public override string GetElementName() { return "CatalogRecord"; }
		/// <summary>
		/// The whole node is built by FieldsToXmlNode: an element named by GetElementName with one
		/// child per public field whose value is not null, so a null field leaves nothing in the
		/// output, not even an empty element.
		/// </summary>
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace ConfigRecords
{
	public partial class ConfigRecord
	{
		public override string GetElementName() { return "ConfigRecord"; }
		/// <summary>
		/// When a ConfigRecord is the value of another record's field, ValueToXmlNode calls this
		/// method, so it is written as a ConfigRecord element and the field's own name does not
		/// appear.
		/// </summary>
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace ContactRecords
{
	public partial class ContactRecord
	{
		public override string GetElementName() { return "ContactRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace ReportRecords
{
	public partial class ReportRecord
	{
		public override string GetElementName() { return "ReportRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace SettingRecords
{
	public partial class SettingEntry
	{
		public override string GetElementName() { return "SettingEntry"; }
		/// <summary>
		/// A record stored in a dictionary or list is also written through its own ToXmlNode, so
		/// the entry's key, or the Item name, is dropped and the element is always named
		/// SettingEntry.
		/// </summary>
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace ItemRecords
{
	public partial class ItemRecord
	{
		public override string GetElementName() { return "ItemRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace ListRecords
{
	public partial class ValueRecord
	{
		public override string GetElementName() { return "ValueRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace PriceRecords
{
	public partial class PriceRecord
	{
		public override string GetElementName() { return "PriceRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace OrderRecords
{
	public partial class OrderRecord
	{
		public override string GetElementName() { return "OrderRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace ShippingRecords
{
	public partial class ShippingRecord
	{
		public override string GetElementName() { return "ShippingRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace CustomerRecords
{
	public partial class CustomerRecord
	{
		public override string GetElementName() { return "CustomerRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace InvoiceRecords
{
	public partial class InvoiceRecord
	{
		public override string GetElementName() { return "InvoiceRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace TextRecords
{
	public partial class TextRecord
	{
		public override string GetElementName() { return "TextRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace NoteRecords
{
	public partial class NoteRecord
	{
		public override string GetElementName() { return "NoteRecord"; }
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
namespace ProductRecords
{
	public partial class ProductRecord
	{
		public override string GetElementName() { return "ProductRecord"; }
		/// <summary>
		/// As with every class here, the node is created by the document passed in, so the caller
		/// must append it to that same document.
		/// </summary>
		public override System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document) { return FieldsToXmlNode(document); }
	}
}
