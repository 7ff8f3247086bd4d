using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// This object is used to compare the linkParentConstraints and be able to import them
    /// </summary>
    [Serializable()]
    public class ComKeyKindConstraint
    {
        /// <summary>
        /// The XmlSerializer uses the element name KeyKindKindName, while the hand-written ReadXml
        /// and WriteXml use the attribute KeyKindKindCode; the two formats do not read each other.
        /// </summary>
        [XmlElement("KeyKindKindName")]
        public string KeyKindKindCode;
        public string KeyKindVersion;
        public string ParentKind;
        public bool IsImplementable;
        /// <summary>
        /// Ctor for the XmlSerializer
        /// </summary>
        public ComKeyKindConstraint()
        {

        }
        /// <summary>
        /// Ctor for the XmlSerializer
        /// </summary>
        /// <param name="reader">The Xml reader</param>
        internal ComKeyKindConstraint(XmlReader reader)
        {
            ReadXml(reader);
        }
        /// <summary>
        /// Transform an InsertLinkParentConstraints to an ComInsertLinkParentConstraints
        /// </summary>
        /// <param name="keyKind">The KindKind that maybe would be concerned by some insertion actions after</param>
        /// <param name="parent">The Kind that have been used</param>
        /// <param name="parentConstraints">the inputLinkParentConstraints</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The ComInsertLinkParentConstraints corresponding</returns>
        public static ComKeyKindConstraint ToCom(KeyKind keyKind, Kind parent, LinkParentConstraints parentConstraints, BaseTransaction transaction)
        {
            ComKeyKindConstraint result = new ComKeyKindConstraint();
            // The code comes from the key kind's ParenthoodKind, not from the key kind itself.
            result.KeyKindKindCode = keyKind.ParenthoodKind.GetCode(transaction);
            result.KeyKindVersion = keyKind.GetVersion(transaction);
            result.ParentKind = parent.GetCode(transaction);
            result.IsImplementable = parentConstraints.GetIsImplementable(transaction);
            return result;
        }
        #region XmlSerialization
        /// <summary>
        /// Don't used it : needed to serialize
        /// </summary>
        /// <returns>null</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }
        /// <summary>
        /// Read Xml representation of a ComKeyKindConstraint
        /// </summary>
        /// <param name="reader">Xml reader</param>
        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "KeyKindConstraint")
            {
                KeyKindKindCode = reader["KeyKindKindCode"];
                KeyKindVersion = reader["KeyKindVersion"];
                ParentKind = reader["ParentKind"];
                // Boolean.Parse throws if the attribute is missing; WriteXml writes "True" or
                // "False" in invariant culture so it parses back.
                IsImplementable = Boolean.Parse(reader["IsImplementable"]);
                reader.Read();
            }
        }
        /// <summary>
        /// Write Xml representation of a ComKeyKindConstraint
        /// </summary>
        /// <param name="writer">Xml writer</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("KeyKindConstraint");
            writer.WriteAttributeString("KeyKindKindCode", KeyKindKindCode);
            writer.WriteAttributeString("KeyKindVersion", KeyKindVersion);
            writer.WriteAttributeString("ParentKind", ParentKind);
            writer.WriteAttributeString("IsImplementable", IsImplementable.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }
        #endregion
    }
}
