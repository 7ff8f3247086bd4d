/*
 * Lets a Dictionary go through XmlSerializer as well as through binary serialization.
 * XmlSerializer writes the root element itself and then calls WriteXml, and it calls ReadXml with
 * the reader positioned on that root. Each pair becomes an item element whose key and value are
 * written by serializers built for TKey and TValue. Serialize and Deserialize wrap that round trip
 * in a string, and Deserialize merges the pairs it reads into the current content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Dictionary that also goes through XML serialization (web services, settings strings):
    /// each pair is an &lt;item&gt; holding a &lt;key&gt; and a &lt;value&gt;.
    /// </summary>
    [Serializable]
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public SerializableDictionary()
        {
        }

        /// <summary>
        /// Binary serialization needs this constructor: Dictionary implements ISerializable, so a
        /// derived type must pass the stored info to the base constructor for its pairs to come
        /// back.
        /// </summary>
        protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            // Read before moving: once the start tag is consumed, an empty dictionary element can
            // no longer be told apart from one that has items.
            bool isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty)
                return;
            // MoveToContent at the end of each pass skips whitespace, so this test sees either the
            // next item or the end tag of the dictionary.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                // Add throws ArgumentException on a key met twice, so such XML fails midway with
                // the earlier pairs already added.
                this.Add(key, value);
                reader.ReadEndElement();
                reader.MoveToContent();
            }
            // Consumes the dictionary's end tag so the caller's reader goes on after it.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            // For a dictionary holding 1 mapped to "a", this writes one item with a key holding
            // int 1 and a value holding string a.
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// The dictionary as an XML string.
        /// </summary>
        public string Serialize()
        {
            using (StringWriter writer = new StringWriter())
            {
                // GetType() rather than the generic type, so a derived class is written and read
                // under its own type.
                new XmlSerializer(GetType()).Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Adds the pairs of an XML string written by Serialize.
        /// </summary>
        public void Deserialize(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                // Pairs are read into a new instance and copied with the indexer, so keys already
                // present are overwritten and the others are kept.
                foreach (KeyValuePair<TKey, TValue> pair in (SerializableDictionary<TKey, TValue>)new XmlSerializer(GetType()).Deserialize(reader))
                    this[pair.Key] = pair.Value;
            }
        }
    }
}
