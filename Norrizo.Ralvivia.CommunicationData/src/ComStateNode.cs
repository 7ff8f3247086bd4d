/*
 * Carries a node state's kind code, version, kind code and parent identifiers as a serializable
 * transfer object, written to and read back from a single StateNode XML element by WriteXml and
 * ReadXml. Both methods take an includeStringIds flag that controls ParentStringId, so the reader
 * must get the same flag as the writer for that field to round-trip.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;


namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Communication representation of a NodeState
    /// </summary>
    [Serializable]
    public class ComStateNode
    {
        /// <summary>
        /// These XmlSerializer names differ from the attribute names that WriteXml and ReadXml use,
        /// so the two encodings are not interchangeable.
        /// </summary>
        [XmlAttribute("StateKind")]
        public string StateKindCode;
        [XmlAttribute("Version")]
        public string StateVersion;
        [XmlElement("Kind")]
        public string KindCode;
        [XmlElement("Fdn")]
        public string ParentStringId;
        public Guid ParentGuid;

        internal ComStateNode()
        {
        }
        
        internal ComStateNode(System.Xml.XmlReader reader, bool includeStringIds)
        {
            ReadXml(reader, includeStringIds);
        }

        public ComStateNode(string stateKindCode, string version, string stringIdentifier, Guid parentGuid, string kindCode)
        {
            this.StateKindCode = stateKindCode;
            this.StateVersion = version;
            this.ParentStringId = stringIdentifier;
            this.ParentGuid = parentGuid;
            this.KindCode = kindCode;
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader, bool includeStringIds)
        {
            // Does nothing unless the reader is on a StateNode element, and then leaves the fields
            // unchanged. new Guid throws if ParentGuid is missing or malformed, and Read then
            // moves past the start element.
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "StateNode")
            {
                this.StateKindCode = reader["StateKindCode"];
                this.StateVersion = reader["StateVersion"];
                this.KindCode = reader["KindCode"];
                if (includeStringIds)
                        this.ParentStringId = reader["ParentStringId"];
                this.ParentGuid = new Guid(reader["ParentGuid"]);
                reader.Read();
            }
        }

        public void WriteXml(System.Xml.XmlWriter writer, bool includeStringIds)
        {
            writer.WriteStartElement("StateNode");
            writer.WriteAttributeString("StateKindCode", StateKindCode);
            writer.WriteAttributeString("StateVersion", StateVersion);
            writer.WriteAttributeString("KindCode", KindCode);
            if (includeStringIds)
                    writer.WriteAttributeString("ParentStringId", ParentStringId);
            writer.WriteAttributeString("ParentGuid", ParentGuid.ToString());
            writer.WriteEndElement();
        }
    }
}
