/*
 * Dictionary that implements IXmlSerializable by writing each entry as an item element containing
 * key and value elements. Each key and value is serialized by a separate XmlSerializer for TKey or
 * TValue. ReadXml reads the same layout and adds the entries to whatever the dictionary already
 * holds, and GetSchema returns null.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace QUASAREL.Common.Serialization
{
    /// <summary>
    /// Dictionary that can be serialized into XML through IXmlSerializable.
    /// The serialized dictionary looks like this:
    /// <MyDictionary>
    /// <item>
    ///   <key>
    ///     <string>key1</string>
    ///   </key>
    ///   <value>
    ///     <string>value1</string>
    ///   </value>
    /// </item>
    /// <item>
    ///   <key>
    ///     <string>key2</string>
    ///   </key>
    ///   <value>
    ///     <string>value2</string>
    ///   </value>
    /// </item>
    /// </MyDictionary>
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // IsEmptyElement must be read before Read moves past the start tag; an empty wrapper
            // has no end tag, so returning early avoids reading one.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            // The loop runs until the wrapper's end tag; MoveToContent at the end of each pass
            // skips whitespace between items.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Add throws ArgumentException on a duplicate key, including a key already present
                // before ReadXml was called.
                this.Add(key, value);
                
                reader.ReadEndElement();
                reader.MoveToContent();
            }
            // Consumes the wrapper's closing tag, leaving the caller's reader positioned after it.
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Only item elements are written here; the enclosing start and end tags come from the
            // caller, which matches ReadXml reading both of them.
            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");
                
                writer.WriteStartElement("key");
                // Each XmlSerializer writes its type's own root element inside key or value, for
                // example a string element for a string key.
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
