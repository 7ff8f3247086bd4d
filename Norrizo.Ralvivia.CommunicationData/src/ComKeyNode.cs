/*
 * Communication form of a key node reference: the parent's guid, string id, kind code and version
 * plus the node's own kind code. XML form is a single "KeyNode" element holding every value as an
 * attribute. ReadXml and WriteXml both take includeStringIds, which adds or skips ParentStringId;
 * reader and writer must agree on it, or ParentStringId stays unset after reading. ReadXml leaves
 * all fields untouched when the reader is not positioned on a KeyNode element.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using Norrizo.Ralvivia.Data;


namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable()]
    public class ComKeyNode
    {
        [XmlElement("ParentFdn")]
        public string ParentStringId;
        public Guid ParentGuid;
        [XmlElement("ParentKind")]
        public string ParentKindCode;
        [XmlElement("Version")]
        public string ParentVersion;
        [XmlElement("Kind")]
        public string KindCode;

        #region CONSTRUCTORS
        private ComKeyNode() {}

        internal ComKeyNode(XmlReader reader, bool includeStringIds)
        {
            ReadXml(reader, includeStringIds);
        }

        public ComKeyNode(Guid parentGuid, string kindCode, string parentStringId, string parentKindCode, string parentVersion)
        {
            this.ParentGuid = parentGuid;
            this.KindCode = kindCode;
            this.ParentStringId = parentStringId;
            this.ParentKindCode = parentKindCode;
            this.ParentVersion = parentVersion;
        }
        #endregion

        #region XMLSerialization
        public XmlSchema GetSchema() { return null; }
        
        public void ReadXml(XmlReader reader, bool includeStringIds)
        {
	        if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "KeyNode")
	        {
		        ParentKindCode = reader["ParentKindCode"];
                ParentVersion = reader["ParentVersion"];
                KindCode = reader["KindCode"];
	            if (includeStringIds)
	            {
                    ParentStringId = reader["ParentStringId"];
	            }
                // new Guid(string) throws when the ParentGuid attribute is missing or not a valid
                // guid, so that attribute is required.
                ParentGuid = new Guid(reader["ParentGuid"]);
		        // Moves past the KeyNode element, which holds only attributes, leaving the reader
		        // on whatever follows it.
		        reader.Read();
	        }
        }

        public void WriteXml(XmlWriter writer, bool includeStringIds)
        {
	        writer.WriteStartElement("KeyNode");

	        writer.WriteAttributeString("ParentKindCode", ParentKindCode);
            writer.WriteAttributeString("ParentVersion", ParentVersion);
            writer.WriteAttributeString("KindCode", KindCode);
            if (includeStringIds)
            {
                writer.WriteAttributeString("ParentStringId", this.ParentStringId);
            }
            // Written in the default Guid string form, which the Guid constructor in ReadXml
            // parses back.
            writer.WriteAttributeString("ParentGuid", this.ParentGuid.ToString());

            writer.WriteEndElement();
        }
        #endregion
    }
}
