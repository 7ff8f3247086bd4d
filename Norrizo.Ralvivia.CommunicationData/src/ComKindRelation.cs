using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
   /// <summary>
    /// This object is used to compare the KindRelation of import information
    /// </summary>
    [Serializable()]
    public class ComKindRelation
    {
        public string ParentKindCode;
        public string KindCode;
        public string Version;
        /// <summary>
        /// Ctor for the XmlSerializer
        /// </summary>
        public ComKindRelation()
        {

        }
        /// <summary>
        /// Ctor for the XmlSerializer
        /// </summary>
        /// <param name="reader">The Xml reader</param>
        internal ComKindRelation(XmlReader reader)
        {
            ReadXml(reader);
        }
        /// <summary>
        /// Ctor from a KindRelation
        /// </summary>
        /// <param name="iKindRelation">the KindRelation of the node</param>
        /// <param name="transaction">The transaction to use</param>
        protected ComKindRelation(IKindRelation iKindRelation, BaseTransaction transaction)
        {
            ParentKindCode = iKindRelation.GetParentKind(transaction).GetCode(transaction);
            KindCode = iKindRelation.Kind.GetCode(transaction);

            // Only states and key kinds carry a version; every other relation stores an empty
            // string.
            if (iKindRelation is State)
            {
                Version = ((State)iKindRelation).GetVersion(transaction);
            }
            else if (iKindRelation is KeyKind)
            {
                Version = ((KeyKind)iKindRelation).GetVersion(transaction);
            }
            else
            {
                Version = "";
            }
        }
        /// <summary>
        /// Return true if the KindRelation is the same Node the one in DataBase
        /// </summary>
        /// <param name="iKindRelation">The one we want to compare with the one in DataBase</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns></returns>
        public bool Equals(IKindRelation iKindRelation, BaseTransaction transaction)
        {
            if (KindCode != iKindRelation.Kind.GetCode(transaction))
            {
                return false;
            }
            if (ParentKindCode != iKindRelation.GetParentKind(transaction).GetCode(transaction))
            {
                return false;
            }
            // The version takes part in the comparison only for states and key kinds, so other
            // relations match on the two codes alone.
            if (iKindRelation is State && ((State)iKindRelation).GetVersion(transaction) != Version)
            {
                return false;
            }
            if (iKindRelation is KeyKind && ((KeyKind)iKindRelation).GetVersion(transaction) != Version)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Transform an InsertLinkParentConstraints to an ComKindRelation
        /// </summary>
        /// <param name="iKindRelation">the imputKindRelation</param>
        /// <param name="transaction">The transaction to use</param>
        /// <returns>The ComKindRelation corresponding</returns>
        public static ComKindRelation FromKindRelation(IKindRelation iKindRelation, BaseTransaction transaction)
        {
            return new ComKindRelation(iKindRelation, transaction);
        }
        #region Debug
        /// <summary>
        /// Transform an ComKindRelation to a string 
        /// </summary>
        /// <returns>A description of this KindRelation in a string</returns>
        public override string ToString()
        {
            string result = "";
            result += "ComKindRelation(" + KindCode + " -> " + ParentKindCode;
            if (!String.IsNullOrEmpty(Version))
            {
                result += "[" + Version + "]";
            }
            result += ")";
            return result;
        }
        #endregion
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
        /// Read Xml representation of a KindRelation
        /// </summary>
        /// <param name="reader">The Xml reader</param>
        public void ReadXml(XmlReader reader)
        {
            // An element with another name is left unread and the fields keep their previous
            // values.
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "KindRelation")
            {
                ParentKindCode = reader["ParentKindCode"];
                KindCode = reader["KindCode"];
                Version = reader["Version"];
                // Advances past the element, which WriteXml always writes without children.
                reader.Read();
            }
        }
        /// <summary>
        /// Read Xml representation of a KindRelation to be used with a TreeKind and the childConstraints
        /// </summary>
        /// <param name="reader">The Xml Reader to use</param>
        /// <param name="comNodeGuidsIncluded">Indicate if some Data is added with the important of the KindRelation (the array of this KindRelation)</param>
        /// <returns>The array of the KindRelation if comNodeGuidsIncluded is true (Null otherwise)</returns>
        public ComNodeGuid[] ReadXml(XmlReader reader, bool comNodeGuidsIncluded)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "KindRelation")
            {
                ComNodeGuid[] result = null;
                ParentKindCode = reader["ParentKindCode"];
                KindCode = reader["KindCode"];
                Version = reader["Version"];
                // ChildrenLength -1 marks a null array and 0 an empty one, so the two survive a
                // round trip as different values; a missing attribute makes Parse throw.
                int childrenLength = Int32.Parse(reader["ChildrenLength"]);
                bool isEmpty = reader.IsEmptyElement;
                if (childrenLength == -1)
                {
                    reader.Read(); // Skip EmptyElement
                    result = null;
                }
                else
                {
                    reader.Read(); // Read children start
                    result = new ComNodeGuid[childrenLength];
                    for (int i = 0; i < childrenLength; i++)
                    {
                        // Each ComNodeGuid constructor is expected to consume exactly one child
                        // element, or the count falls out of step.
                        result[i] = new ComNodeGuid(reader);
                    }
                }
                reader.MoveToContent();
                // An empty element has no end tag, so the end tag is skipped only when one is
                // there.
                if (!isEmpty && reader.NodeType == XmlNodeType.EndElement)
                {
                    reader.Read(); // skip close element
                }
                return result;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Write Xml representation of a KindRelation
        /// </summary>
        /// <param name="writer">The Xml Writer to use</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("KindRelation");
            writer.WriteAttributeString("ParentKindCode", ParentKindCode);
            writer.WriteAttributeString("KindCode", KindCode);
            writer.WriteAttributeString("Version", Version);
            writer.WriteEndElement();
        }
        /// <summary>
        /// rite Xml representation of a KindRelation to be used with a TreeKind and the childConstraints
        /// </summary>
        /// <param name="writer">The Xml Writer to use</param>
        /// <param name="contents">The array of the kindrelation that will be in DataBase</param>
        public void WriteXml(XmlWriter writer, ComNodeGuid[] contents)
        {
            writer.WriteStartElement("KindRelation");
            writer.WriteAttributeString("ParentKindCode", ParentKindCode);
            writer.WriteAttributeString("KindCode", KindCode);
            writer.WriteAttributeString("Version", Version);

            // Must be written as an attribute before any child element, matching what ReadXml
            // reads before it moves into the children.
            writer.WriteAttributeString("ChildrenLength", contents == null ? (-1).ToString() : contents.Length.ToString());
            if (contents != null)
            {
                foreach (ComNodeGuid contribution in contents)
                {
                    contribution.WriteXml(writer);
                }
            }

            writer.WriteEndElement();
        }
        #endregion
    }
}
