using System.Collections;
using System.Xml;

namespace XmlModels
{
  public abstract partial class XmlSerializableBase
  {
    /// <summary>
    /// Builds the record's element: each public field that holds a value becomes a child element,
    /// a nested record its own node, and a list or dictionary one child per entry.
    /// </summary>
    protected XmlNode FieldsToXmlNode(XmlDocument document)
    {
      XmlElement element = document.CreateElement(GetElementName());
      foreach (System.Reflection.FieldInfo field in GetType().GetFields())
      {
        object value = field.GetValue(this);
        if (value != null)
          element.AppendChild(ValueToXmlNode(document, field.Name, value));
      }
      return element;
    }

    static XmlNode ValueToXmlNode(XmlDocument document, string name, object value)
    {
      if (value is XmlSerializableBase record)
        return record.ToXmlNode(document);
      XmlElement element = document.CreateElement(name);
      if (value is IDictionary dictionary)
      {
        foreach (DictionaryEntry entry in dictionary)
          element.AppendChild(ValueToXmlNode(document, entry.Key.ToString(), entry.Value));
      }
      else if (value is IEnumerable list && !(value is string))
      {
        foreach (object item in list)
          if (item != null)
            element.AppendChild(ValueToXmlNode(document, "Item", item));
      }
      else
        element.InnerText = value.ToString();
      return element;
    }
  }
}
