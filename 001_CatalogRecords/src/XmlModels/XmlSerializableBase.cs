/*
 * Abstract base for the XML records: each subclass must give its element name and build its node
 * inside a given document.
 */
namespace XmlModels
{
  public abstract partial class XmlSerializableBase
  {
    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    string cachedName;
    public string Description;
    public abstract string GetElementName();
    public abstract System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument document);
  }
}
