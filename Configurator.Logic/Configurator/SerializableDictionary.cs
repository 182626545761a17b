/*
 * A Dictionary that XmlSerializer can read and write. Each entry becomes an item element holding a
 * key element and a value element, each filled by an XmlSerializer for TKey or TValue. The
 * constructors only pass through to Dictionary.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
{
	public SerializableDictionary()
		: base()
	{
	}

	public SerializableDictionary(IDictionary<TKey, TValue> dictionary)
		: base(dictionary)
	{
	}

	public SerializableDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
		: base(dictionary, comparer)
	{
	}

	public SerializableDictionary(IEqualityComparer<TKey> comparer)
		: base(comparer)
	{
	}

	public SerializableDictionary(int capacity)
		: base(capacity)
	{
	}

	public SerializableDictionary(int capacity, IEqualityComparer<TKey> comparer)
		: base(capacity, comparer)
	{
	}

	public XmlSchema GetSchema()
	{
		return null;
	}

	public void ReadXml(XmlReader reader)
	{
		var keySerializer = new XmlSerializer(typeof(TKey));
		var valueSerializer = new XmlSerializer(typeof(TValue));

		var wasEmpty = reader.IsEmptyElement;
		reader.Read();

		// An empty wrapper such as <dict/> has no end tag, so reading stops after the single Read.
		if (wasEmpty)
			return;

		while (reader.NodeType != XmlNodeType.EndElement)
		{
			reader.ReadStartElement("item");

			reader.ReadStartElement("key");
			var key = (TKey)keySerializer.Deserialize(reader);
			reader.ReadEndElement();

			reader.ReadStartElement("value");
			var value = (TValue)valueSerializer.Deserialize(reader);
			reader.ReadEndElement();

			// A key that appears twice in the XML makes Add throw.
			this.Add(key, value);

			reader.ReadEndElement();
			// Skips whitespace between items so the loop test sees the next item or the closing
			// tag.
			reader.MoveToContent();
		}
		// Consumes the wrapper's end tag, leaving the reader just past this element.
		reader.ReadEndElement();
	}

	public void WriteXml(XmlWriter writer)
	{
		var keySerializer = new XmlSerializer(typeof(TKey));
		var valueSerializer = new XmlSerializer(typeof(TValue));

		// The caller writes the wrapper element; only the items are written here.
		foreach (var key in this.Keys)
		{
			writer.WriteStartElement("item");

			writer.WriteStartElement("key");
			keySerializer.Serialize(writer, key);
			writer.WriteEndElement();

			writer.WriteStartElement("value");
			var value = this[key];
			valueSerializer.Serialize(writer, value);
			writer.WriteEndElement();

			writer.WriteEndElement();
		}
	}
}
