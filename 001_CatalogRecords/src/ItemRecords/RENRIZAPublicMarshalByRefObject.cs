/*
 * Declares ten record types in separate namespaces, each derived from the XML base and shown here
 * only as fields. The records point at one another: an invoice holds an order, an order holds a
 * customer, a customer lists its contacts, and a price carries a setting entry. The lists are
 * non-generic ArrayLists, so element types are not enforced and readers must cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace ItemRecords
{
	public partial class ItemRecord : XmlModels.XmlSerializableBase
	{
		public string Text;
	}
} // End of namespace


namespace ListRecords
{
	public partial class ValueRecord : XmlModels.XmlSerializableBase
	{
		public ArrayList Items;
		public string Title;
		public bool IsActive;
	}
} // End of namespace


namespace PriceRecords
{
	public partial class PriceRecord : XmlModels.XmlSerializableBase
	{
		/// <summary>
		/// Maps string keys to string values; Add with an existing key throws, while the indexer
		/// overwrites it.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> Attributes;
		public int Quantity;
		public SettingRecords.SettingEntry Setting;
		bool processing;
	}
} // End of namespace


namespace OrderRecords
{
	public partial class OrderRecord : XmlModels.XmlSerializableBase
	{
		/// <summary>
		/// These ArrayList fields accept any object, so a wrong element type only fails when a
		/// reader casts it.
		/// </summary>
		public ArrayList Lines;
		public ArrayList Notes;
		public ArrayList Tags;
		ArrayList  functions;
		public ArrayList Attachments;
		public System.Collections.ArrayList History;
		public System.Collections.ArrayList Errors;
		public System.Collections.ArrayList Warnings;
		public System.Collections.ArrayList Flags;
		public CustomerRecords.CustomerRecord Customer;
		public System.Collections.ArrayList Payments;

		/// <summary>
		/// Hides this field and the next from debugger variable windows; runtime behavior is
		/// unchanged.
		/// </summary>
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		string cachedFirst;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		string cachedSecond;
	}

} // End of namespace

namespace ShippingRecords
{
	public partial class ShippingRecord : XmlModels.XmlSerializableBase
	{
		public string Carrier;
	}
} // End of namespace


namespace CustomerRecords
{
	public partial class CustomerRecord : XmlModels.XmlSerializableBase
	{
		public int Priority;
		public System.Collections.ArrayList Contacts;
	}
} // End of namespace

namespace InvoiceRecords
{
	public partial class InvoiceRecord : XmlModels.XmlSerializableBase
	{
		public int Sequence;
		public System.Collections.ArrayList Lines;
		public int Quantity;
		/// <summary>
		/// Holds a reference, so a change made through it shows in every record that shares the
		/// same order.
		/// </summary>
		public OrderRecords.OrderRecord Order;
	}
} // End of namespace


namespace TextRecords
{
	public partial class TextRecord : XmlModels.XmlSerializableBase
	{
		public int Position;
		public string Label;
	}
} // End of namespace


namespace NoteRecords
{
	public partial class NoteRecord : XmlModels.XmlSerializableBase
	{
		public string Body;
	}
} // End of namespace


namespace ProductRecords
{
	public partial class ProductRecord : XmlModels.XmlSerializableBase
	{
		public string Sku;
	}
}
