using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// This class represents a keykind, it is a serializable class without any reference on the NodeSet.
    /// </summary>
    [Serializable]
    public class ComKeyKind
    {
        /// <summary>
        /// The code of the parent KindNode, it is already a Guid
        /// </summary>
        /// <remarks>
        /// Specialized attribute are the SetVersion attributes: 
        /// these members will have to be equal to the nodeset current version at the time of next node addition action.
        /// They are redundant and are used only in order to detect potential concurrency errors
        /// </remarks>
        [XmlAttribute("ParentKind")]
        public string ParentKindCode;

        /// <summary>
        /// This version is equal to the nodeset version when this keykind has been updated.
        /// </summary>
        [XmlAttribute]
        public string Version;

        /// <summary>
        /// This version is equal to the nodeset version when this keykind has been updated.
        /// </summary>
        [XmlAttribute]
        public string ReverseVersion;

        /// <summary>
        /// Freeze capability flag for this kind (default is allowed)
        /// </summary>
        [XmlAttribute]
        public bool CanFreeze = true;

        #region Constructors

        /// <summary>
        /// Empty constructor used by xml serialization
        /// </summary>
        private ComKeyKind()
        {

        }

        internal ComKeyKind(XmlReader reader)
        {
            ReadXml(reader);
        }

        /// <summary>
        /// A private construction, used by ComKeyKind.FromComKeyKind.
        /// </summary>
        private ComKeyKind(KeyKind keyKind, BaseTransaction transaction)
        {
            // All four values are read through the same transaction, so they reflect a single view
            // of the keykind.
            ParentKindCode = keyKind.ParenthoodKind.GetCode(transaction);
            Version = keyKind.GetVersion(transaction);
            ReverseVersion = keyKind.GetReverseVersion(transaction);
            CanFreeze = keyKind.GetCanBeFrozen(transaction);
        }

        #endregion

        #region Statics

        /// <summary>
        /// Construct a new ComKeyKind
        /// </summary>
        /// <param name="keyKind">The keykind to convert to a serializable keykind</param>
        /// <param name="transaction">Current transaction</param>
        /// <returns>The new created ComKeyKind, serializable construction of keyKind parameter</returns>
        internal static ComKeyKind FromComKeyKind(KeyKind keyKind, BaseTransaction transaction)
        {
            return new ComKeyKind(keyKind, transaction);
        }

        #endregion

        #region Conversion methods

        /// <summary>
        /// Convert a comkeykind to a nodeset keykind. The called nodeset will be used to retrieve its parent kind.
        /// </summary>
        /// <param name="childKind">the parent link kind</param>
        /// <param name="nodeSet">the current nodeset, used to retrieve the parent kind</param>
        /// <param name="transaction">current transaction</param>
        /// <returns>a new Ralvivia2 KeyKind built from the comkeykind</returns>
        internal KeyKind ToKeyKind(LinkKind childKind, NodeSet nodeSet, BaseTransaction transaction)
        {
            // The parent kind is looked up by its code in the target nodeset, so that kind must
            // already exist there.
            KeyKind keyKind = new KeyKind(childKind,
                nodeSet.FindKind(ParentKindCode, transaction),
                Version,
                transaction);
            // The reverse version and the freeze flag are set after construction because the
            // KeyKind constructor takes only the main version.
            keyKind.SetReverseVersion(ReverseVersion, transaction);
            keyKind.SetCanBeFrozen(CanFreeze, transaction);

            return keyKind;
        }

        #endregion

        #region Serialization

        /// <summary>
        /// The schema is not used for execution, this allow to save archive to xml file
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads the object from xml.
        /// </summary>
        /// <param name="reader">The xml stream represented with its reader</param>
        public void ReadXml(XmlReader reader)
        {
            // Only a KeyKind element at the current content position is read. Any other node
            // leaves every field at its existing value and leaves the reader where it is.
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "KeyKind")
            {
                // The attribute names read here must match the names written in WriteXml. Those
                // names differ from the XmlAttribute names used by the XmlSerializer, such as
                // ParentKind.
                ParentKindCode = reader["ParentKindCode"];
                Version = reader["Version"];
                ReverseVersion = reader["ReverseVersion"];
                try
                {
                    // A missing or unparsable CanFreeze attribute makes Boolean.Parse throw, and
                    // the exception is swallowed. CanFreeze then keeps its prior value, which is
                    // true on a new instance.
                    CanFreeze = Boolean.Parse(reader["CanFreeze"]);
                }
                catch (Exception) { }

                // Read advances past the KeyKind start tag. The element is written empty, so this
                // moves the reader to the following node.
                reader.Read();
            }
        }

        /// <summary>
        /// Writes to xml the object.
        /// </summary>
        /// <param name="writer">The xml stream represented with its writer</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("KeyKind");
            writer.WriteAttributeString("ParentKindCode", ParentKindCode);
            writer.WriteAttributeString("Version", Version);
            writer.WriteAttributeString("ReverseVersion", ReverseVersion);
            // bool.ToString yields "True" or "False", and Boolean.Parse in ReadXml accepts both.
            writer.WriteAttributeString("CanFreeze", CanFreeze.ToString());
            writer.WriteEndElement();
        }

        #endregion

    }
}
