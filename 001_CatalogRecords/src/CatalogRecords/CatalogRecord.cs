/*
 * Declares a catalog record's fields: an identifier and heading, untyped lists for groups, rows,
 * columns, footers and details, and a keyed index of orders.
 */
using XmlModels;
using SettingRecords;
using CatalogRecords;
using OrderRecords;
using PriceRecords;

namespace CatalogRecords
{
  public partial class CatalogRecord : XmlSerializableBase
  {
    public string Identifier;
    public System.Collections.ArrayList Groups;
    public string Heading;

    public System.Collections.ArrayList Rows;
    /// <summary>
    /// Keeps entries sorted by key; adding an existing key or a null key throws.
    /// </summary>
    public System.Collections.Generic.SortedDictionary<string, OrderRecords.OrderRecord> Index;

    public System.Collections.ArrayList Columns;
    public System.Collections.ArrayList Footers;
    public System.Collections.ArrayList Details;
  }
}
