/*
 * Holds a node's guid and version number and writes or reads them as a single NodeVersion element
 * with two attributes. The constructor that takes a Node just takes a snapshot of those two
 * values.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  [Serializable]
  public class ComNodeVersion
  {
    #region CONSTS
    private const string cstRootElement = "NodeVersion";
    private const string cstGuidAttribute = "Guid";
    private const string cstVersionAttribute = "Version";
    #endregion

    // Members
    public Guid Guid;
    public long Version;

    // Constructors
    public ComNodeVersion() { }
    public ComNodeVersion(Node node)
    {
      this.Guid = node.Guid;
      this.Version = node.Version;
    }

    #region XML serialization methods
    public void WriteXml(System.Xml.XmlWriter writer)
    {
      //Write root element
      writer.WriteStartElement(cstRootElement);
      writer.WriteAttributeString(cstGuidAttribute, Guid.ToString());
      writer.WriteAttributeString(cstVersionAttribute, Version.ToString());
      writer.WriteEndElement(); //End of ComNodeVersion
    }
    /// <summary>
    /// Reads only when the reader is on a NodeVersion element; otherwise the fields keep their
    /// values and the reader does not move past the element. Read then steps beyond the element,
    /// which WriteXml writes with no children.
    /// </summary>
    public void ReadXml(System.Xml.XmlReader reader)
    {
      if(reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == cstRootElement)
      {
        Guid = new Guid(reader[cstGuidAttribute]);
        Version = long.Parse(reader[cstVersionAttribute]);
        reader.Read();
      }
    }
    #endregion
  } // ComNodeVersion
} // namespace Norrizo.Dseta.CommunicationData
