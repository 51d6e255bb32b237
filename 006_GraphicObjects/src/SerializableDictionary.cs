using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace GraphicObjects
{
	#region Serializable Dictionary
	/*
		This class is used to serialize or deserialize a
		collection.
	
		<remarks>
		This class allows developers to serialize a collection that
		contains key/value pairs. Developer can save their dictionary object
		as an XML file and retrieve it later on.
		</remarks>
	*/

	public class SerializableDictionary<TKey, TValue>
		: Dictionary<TKey, TValue>, IXmlSerializable
	{

		#region IXmlSerializable Members
		/// <summary>
		/// Each entry is written as a KeyValuePair element holding Key and Value. Each part uses an
		/// XmlSerializer for its own type, and all entries sit inside one Dictionary element.
		/// </summary>
		void IXmlSerializable.WriteXml(XmlWriter w)
		{
			var K
				= new XmlSerializer(typeof(TKey));
			var V
				= new XmlSerializer(typeof(TValue));

			w.WriteStartElement("Dictionary"); // required or ReadXml fails
			foreach (KeyValuePair<TKey, TValue> kvp in this)
			{
				w.WriteStartElement("KeyValuePair");
				w.WriteStartElement("Key");
				K.Serialize(w, kvp.Key);
				w.WriteEndElement();
				w.WriteStartElement("Value");
				V.Serialize(w, kvp.Value);
				w.WriteEndElement();
				w.WriteEndElement();
			}
			w.WriteEndElement(); // required or ReadXml fails
		}

		void IXmlSerializable.ReadXml(XmlReader r)
		{
			var K
				= new XmlSerializer(typeof(TKey));
			var V
				= new XmlSerializer(typeof(TValue));

			// Steps past the start tag of the element that holds this dictionary. The last
			// ReadEndElement closes that element.
			r.Read();
			r.MoveToContent();
			bool isEmpty = r.IsEmptyElement;
			r.ReadStartElement("Dictionary"); // we added this at WriteXml
			r.MoveToContent();
			// Stops at the end tag of Dictionary, so an empty dictionary reads no entries.
			while (!isEmpty && r.NodeType != XmlNodeType.EndElement)
			{
				r.ReadStartElement("KeyValuePair");
				r.ReadStartElement("Key");
				TKey k
					= (TKey)K.Deserialize(r);
				r.ReadEndElement();
				r.ReadStartElement("Value");
				TValue v
					= (TValue)V.Deserialize(r);
				r.ReadEndElement();
				// Entries are added to what the dictionary already holds, and a duplicate key
				// throws.
				this.Add(k, v);
				r.ReadEndElement();
				// Skips whitespace so the loop test sees the next element or end tag.
				r.MoveToContent();
			}
			if (!isEmpty)
				r.ReadEndElement(); // we added this at WriteXml
			r.ReadEndElement();
		}

		System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema()
		{
			return null;
		}
		#endregion
	}

	#endregion
}
