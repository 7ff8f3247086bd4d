/*
 * Carries the nodes returned by lazy loading, using hand-written XML. WriteXml writes a node count
 * attribute followed by one element per node, and ReadXml reads the same layout back, optionally
 * inside a GetLazyNodesResult wrapper. More nodes can be appended later, and ToString produces a
 * size-capped listing for logs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  [Serializable]
  public class SerializableReturnedLazyLoadingArgs : IXmlSerializable
  {
    public FullComNode[] ComNodes;
    private int maxLogLength = 5000;

    public SerializableReturnedLazyLoadingArgs()
    {
    }
    public SerializableReturnedLazyLoadingArgs(LazyLoadingReturnedArgs returnedArgs, BaseTransaction transaction)
    {
      this.ComNodes = returnedArgs.LoadedNodes.ToArray();
    }

    /// <summary>
    /// Appends the given nodes after the current ones. When the current array is empty the given
    /// list is used as it is, and in both cases ComNodes ends up as a new array.
    /// </summary>
    public void AddFullComNodesFromQueue(List<FullComNode> comNodes)
    {
      List<FullComNode> comNodesList = new List<FullComNode>(ComNodes);
      if(comNodesList.Count > 0)
      {
        comNodesList.AddRange(comNodes);
      }
      else
      {
        comNodesList = comNodes;
      }
      ComNodes = comNodesList.ToArray();

    }
    public string ToStringShort()
    {
      string CommandToString = "ReturnedLazyLoadingArgs(";
      CommandToString += ComNodes.Length + " node(s)";
      CommandToString += ")";
      return CommandToString;
    }
    public override string ToString()
    {
      StringBuilder commndDetails = new StringBuilder("");
      foreach (FullComNode node in ComNodes)
      {
        commndDetails.Append(node.ToString() + Environment.NewLine);
        // The cap is checked after each append, so the text can exceed 5000 characters by one node
        // plus the trailing ellipsis.
        if (commndDetails.Length > maxLogLength)
        {
          commndDetails.Append("...");
          break;
        }
      }
      return commndDetails.ToString();

    }
    #region IXmlSerializable Members

    public System.Xml.Schema.XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml(System.Xml.XmlReader reader)
    {
      // The wrapper's end tag is consumed only when the wrapper was opened as a non-empty element.
      bool wrapped = false;
      if(reader.LocalName == "GetLazyNodesResult")
      {
        wrapped = !reader.IsEmptyElement;
        reader.Read();
      }

      if(reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "ReturnedLazyLoadingArgs")
      {
        int length = int.Parse(reader["ComNodesLength"]);
        reader.ReadStartElement("ReturnedLazyLoadingArgs");
        List<FullComNode> readNodes = new List<FullComNode>();
        // Stops at the declared count or at the first content that is not an element, whichever
        // comes first. With ComNodesLength of 2, three child elements yield two nodes, and one
        // child element yields one.
        for(int i = 0; i < length && reader.MoveToContent() == XmlNodeType.Element; i++)
        {
          readNodes.Add(new FullComNode(reader, false));
        }
        this.ComNodes = readNodes.ToArray();
        reader.MoveToContent();
        if(reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "ReturnedLazyLoadingArgs")
        {
          reader.Read();
        }
      }
      if(wrapped && reader.MoveToContent() == XmlNodeType.EndElement && reader.LocalName == "GetLazyNodesResult")
      {
        reader.Read();
      }
    }

    public void WriteXml(System.Xml.XmlWriter writer)
    {
      writer.WriteStartElement("ReturnedLazyLoadingArgs");
      writer.WriteAttributeString("ComNodesLength", (ComNodes == null ? "0" : ComNodes.Length.ToString()));
      if (ComNodes != null)
      {
        foreach (FullComNode node in ComNodes)
        {
          node.WriteXml(writer, false);
        }
      }
      writer.WriteEndElement();
    }

    #endregion
  }
}
