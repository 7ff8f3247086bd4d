/*
 * Turns a LazyLoadingArgs request into a wire form where kinds and attributes become code strings
 * and node guids become ComNodeGuid values, then writes and reads that form as one LazyLoadingArgs
 * XML element. Type decides which public fields each method fills, writes, reads and prints.
 * ValueDataType decides whether the lookup value travels as text in Value or as a child
 * ValueNodeGuid. Scalar fields go out as attributes and the guid and relation objects as child
 * elements, so ReadXml must take the children in the same order WriteXml emits them. On the
 * receiving side GetValue turns the text back into a typed value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  /// <summary>
  /// Request to load nodes on demand, and only the fields used by Type are filled, written and
  /// read.
  /// </summary>
  [Serializable]
  public class SerializableLazyLoadingArgs : IXmlSerializable
  {
    /// <summary>
    /// Set only for ByNodes; a request sent with no nodes comes back with this null, because
    /// ReadXml leaves it unset when the count is 0.
    /// </summary>
    public ComNodeGuid[] comNodeGuids;
    /// <summary>
    /// Filled for ByKind, ByKey, ByUniqueInKind and ByUniqueInParent; for the two unique lookups it
    /// is the code of the attribute's kind.
    /// </summary>
    public string KindCode;
    public string AttributeCode;
    /// <summary>
    /// Filled for ByRelation, ByKey and ByUniqueInParent, and serialized as a child element rather
    /// than an attribute.
    /// </summary>
    public ComNodeGuid ParentNodeGuid;
    public ComKindRelation KindRelation;
    /// <summary>
    /// Holds the lookup value as text only when ValueDataType is not NodeGuid; otherwise it stays
    /// null and ValueNodeGuid carries the value.
    /// </summary>
    public string Value;
    public LazyLoadingArgs.DataType ValueDataType;
    public ComNodeGuid ValueNodeGuid;
    /// <summary>
    /// Written and read as the enum member's name, so renaming a member stops XML written under the
    /// old name from being read.
    /// </summary>
    public LazyLoadingArgs.LazyLoadingArgsType Type;
    /// <summary>
    /// Copied from the role connection for every type and always written as an attribute; ReadXml
    /// throws when it is missing.
    /// </summary>
    public System.Guid RoleSessionId;

    /// <summary>
    /// Used by XML deserialization, which creates the object empty and then fills it through
    /// ReadXml.
    /// </summary>
    public SerializableLazyLoadingArgs()
    {
    }
    /// <summary>
    /// The transaction is handed to every code lookup and guid conversion, and
    /// knownStringIdentifiers to every ComNodeGuid built here. Type and ValueDataType are copied
    /// before the switch, so a type with no case still carries them while all payload fields stay
    /// null.
    /// </summary>
    public SerializableLazyLoadingArgs(LazyLoadingArgs lazyArgs, RoleConnection roleConn, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
    {
      RoleSessionId = roleConn.SessionID;
      Type = lazyArgs.Type;
      ValueDataType = lazyArgs.ValueDataType;
      // Each request type fills only its own fields, and the rest stay null.
      switch (lazyArgs.Type)
      {
        case LazyLoadingArgs.LazyLoadingArgsType.ByKind:
          KindCode = lazyArgs.Kind.GetCode(transaction);
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByNodes:
          // An empty NodesToLoad gives a zero-length array, which serializes with
          // ComNodeGuidsLength 0.
          List<ComNodeGuid> comNodeGuidList = new List<ComNodeGuid>();
          foreach (NodeGuid nodeGuid in lazyArgs.NodesToLoad)
          {
            comNodeGuidList.Add(ComNodeGuid.FromNodeGuid(nodeGuid, knownStringIdentifiers, transaction));
          }
          comNodeGuids = comNodeGuidList.ToArray();
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByRelation:
          ParentNodeGuid = new ComNodeGuid(lazyArgs.ParentNodeGuid, knownStringIdentifiers, transaction);
          KindRelation = ComKindRelation.FromKindRelation(lazyArgs.KindRelation, transaction);
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByKey:
          ParentNodeGuid = new ComNodeGuid(lazyArgs.ParentNodeGuid, knownStringIdentifiers, transaction);
          KindCode = lazyArgs.Kind.GetCode(transaction);
          // Non-guid values travel as text and are parsed back by GetValue according to
          // ValueDataType.
          if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
          {
            ValueNodeGuid = new ComNodeGuid(lazyArgs.ValueNodeGuid, knownStringIdentifiers, transaction);
          }
          else
          {
            // For numbers and dates ToString uses the current culture, so GetValue parses it back
            // only under a matching culture; a double 1.5 becomes "1,5" under a comma-decimal
            // culture.
            Value = lazyArgs.Value.ToString();
          }
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInKind:
          // The kind code here comes from the attribute's own kind, not from lazyArgs.Kind as in
          // ByKey.
          KindCode = lazyArgs.Attribute.Kind.GetCode(transaction);
          AttributeCode = lazyArgs.Attribute.GetCode(transaction);
          // A node guid value goes in ValueNodeGuid, and any other type goes in Value as text.
          if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
          {
            ValueNodeGuid = new ComNodeGuid(lazyArgs.ValueNodeGuid, knownStringIdentifiers, transaction);
          }
          else
          {
            Value = lazyArgs.Value.ToString();
          }
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInParent:
          ParentNodeGuid = new ComNodeGuid(lazyArgs.ParentNodeGuid, knownStringIdentifiers, transaction);
          KindRelation = ComKindRelation.FromKindRelation(lazyArgs.KindRelation, transaction);
          KindCode = lazyArgs.Attribute.Kind.GetCode(transaction);
          AttributeCode = lazyArgs.Attribute.GetCode(transaction);
          if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
          {
            ValueNodeGuid = new ComNodeGuid(lazyArgs.ValueNodeGuid, knownStringIdentifiers, transaction);
          }
          else
          {
            Value = lazyArgs.Value.ToString();
          }
          break;
      }
    }

    /// <summary>
    /// Rebuilds the typed value from its text with culture-dependent parsing, and an unknown data
    /// type gives null.
    /// </summary>
    public object GetValue(NodeSet nodeSet, BaseTransaction transaction)
    {
      // Example: with ValueDataType Int and Value "42" this returns a boxed 42; text that does not
      // parse makes int.Parse throw instead of returning null.
      switch (ValueDataType)
      {
        case LazyLoadingArgs.DataType.String:
          return Value;
        case LazyLoadingArgs.DataType.Int:
          return int.Parse(Value);
        case LazyLoadingArgs.DataType.Double:
          return double.Parse(Value);
        case LazyLoadingArgs.DataType.Decimal:
          return decimal.Parse(Value);
        case LazyLoadingArgs.DataType.DateTime:
          return DateTime.Parse(Value);
        case LazyLoadingArgs.DataType.NodeGuid:
          // Only this case uses nodeSet and transaction; the text cases ignore both.
          return ValueNodeGuid.ToNodeGuid(nodeSet, true, transaction);
        default:
          return null;
      }
    }
    public string ToStringShort()
    {
      // Example: ByNodes with three guids gives "LazyLoadingArgs(Nodes#=3)", and a Type with no
      // case gives "LazyLoadingArgs()".
      string CommandToString = "LazyLoadingArgs(";
      switch (Type)
      {
        case LazyLoadingArgs.LazyLoadingArgsType.ByKind:
          CommandToString += "Kind=" + KindCode;
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByNodes:
          // Throws if a ByNodes request has a null comNodeGuids.
          CommandToString += "Nodes#=" + comNodeGuids.Length;
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByRelation:
          CommandToString += KindRelation.ToString();
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByKey:
          // For a NodeGuid value, Value is null here, so the text ends with an empty key= and the
          // guid is not shown.
          CommandToString += "Kind=" + KindCode + ",parent=" + ParentNodeGuid.ToString() + ",key=" + Value;
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInKind:
          CommandToString += "Kind=" + KindCode + ",attribute=" + AttributeCode + ",value=" + (ValueDataType == LazyLoadingArgs.DataType.NodeGuid ? ValueNodeGuid.ToString() : Value.ToString());
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInParent:
          CommandToString += "Parent=" + ParentNodeGuid.ToString() + ",relation=" + KindRelation.ToString() + ",kind=" + KindCode + ",attribute=" + AttributeCode + ",value=" + (ValueDataType == LazyLoadingArgs.DataType.NodeGuid ? ValueNodeGuid.ToString() : Value.ToString());
          break;
      }
      CommandToString += ")";
      return CommandToString;
    }

    public override string ToString()
    {
      // With ByNodes and no guids the result is empty text, and each listed guid, the last one
      // included, ends with a line break.
      string commndDetails = "";
      // ByNodes lists every node guid on its own line, and every other type uses the short form.
      if (Type == LazyLoadingArgs.LazyLoadingArgsType.ByNodes)
      {
        foreach (ComNodeGuid comNodeGuid in comNodeGuids)
        {
          commndDetails += comNodeGuid.ToString() + Environment.NewLine ;
        }
      }
      else
      {
        commndDetails = ToStringShort();
      }
      return commndDetails; 

    }

    #region IXmlSerializable Members

    /// <summary>
    /// No schema is supplied; the element layout exists only in ReadXml and WriteXml.
    /// </summary>
    public System.Xml.Schema.XmlSchema GetSchema()
    {
      return null;
    }

    /// <summary>
    /// Skips a wrapping args or serializableLazyLoadingArgs element when the reader is still on it.
    /// </summary>
    public void ReadXml(System.Xml.XmlReader reader)
    {
      // Stays null for a self-closing wrapper, so the end check at the bottom does not look for a
      // closing tag that was never there.
      string wrapperName = null;
      if (reader.LocalName == "args" || reader.LocalName == "serializableLazyLoadingArgs")
      {
        if (!reader.IsEmptyElement)
        {
          wrapperName = reader.LocalName;
        }
        // Moves into the wrapper's content, or past the whole wrapper when it is empty.
        reader.Read();
      }
      // When the reader is not on a LazyLoadingArgs element, nothing is read and every field keeps
      // its default.
      if(reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "LazyLoadingArgs")
      {
        // Attributes are read before any reader.Read call, because moving on to child elements
        // loses access to them.
        this.Type = (LazyLoadingArgs.LazyLoadingArgsType)Enum.Parse(typeof(LazyLoadingArgs.LazyLoadingArgsType), reader["Type"]);
        this.ValueDataType = (LazyLoadingArgs.DataType)Enum.Parse(typeof(LazyLoadingArgs.DataType), reader["ValueDataType"]);
        // A missing Type, ValueDataType or RoleSessionId attribute makes these parses throw.
        this.RoleSessionId = new Guid(reader["RoleSessionId"]);
        switch (Type)
        {
          case LazyLoadingArgs.LazyLoadingArgsType.ByKind:
            KindCode = reader["KindCode"];
            // ByKind has no children, so one Read moves past the start tag, or past the whole
            // element when it is self-closing.
            reader.Read();
            break;
          case LazyLoadingArgs.LazyLoadingArgsType.ByRelation:
            // Steps onto the first child; the parent guid and then the relation are read in the
            // order WriteXml writes them.
            reader.Read();
            this.ParentNodeGuid = new ComNodeGuid(reader);
            this.KindRelation = new ComKindRelation(reader);
            break;
          case LazyLoadingArgs.LazyLoadingArgsType.ByNodes:
            // A ByNodes request with length 0 keeps comNodeGuids null, and the loop also stops
            // early when no more elements follow.
            int length = int.Parse(reader["ComNodeGuidsLength"]);
            // Also checks the element name; when the element is self-closing, as with a count of
            // 0, this moves past it entirely.
            reader.ReadStartElement("LazyLoadingArgs");
            if(length != 0)
            {
              List<ComNodeGuid> readNodeGuids = new List<ComNodeGuid>();
              // Bounded by both the count and the presence of elements: a count of 3 with only 2
              // guid elements yields an array of 2.
              for(int i = 0; i < length && reader.MoveToContent() == XmlNodeType.Element; i++)
              {
                readNodeGuids.Add(new ComNodeGuid(reader));
              }
              this.comNodeGuids = readNodeGuids.ToArray();
            }
            break;
          case LazyLoadingArgs.LazyLoadingArgsType.ByKey:
            KindCode = reader["KindCode"];
            // Value is an attribute and must be read before stepping into the children, while a
            // node guid value arrives as a child element.
            if (ValueDataType != LazyLoadingArgs.DataType.NodeGuid)
            {
              this.Value = reader["Value"];
            }
            // The children must be read in the order WriteXml writes them: parent guid, kind
            // relation, then value guid.
            reader.Read();
            ParentNodeGuid = new ComNodeGuid(reader);
            if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
            {
               ValueNodeGuid = new ComNodeGuid(reader);
            }
            break;
          case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInKind:
            KindCode = reader["KindCode"];
            AttributeCode = reader["AttributeCode"];
            if (ValueDataType != LazyLoadingArgs.DataType.NodeGuid)
            {
              this.Value = reader["Value"];
            }
            reader.Read();
            if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
            {
              ValueNodeGuid = new ComNodeGuid(reader);
            }
            break;
          case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInParent:
            KindCode = reader["KindCode"];
            AttributeCode = reader["AttributeCode"];
            if (ValueDataType != LazyLoadingArgs.DataType.NodeGuid)
            {
              this.Value = reader["Value"];
            }
            reader.Read();
            ParentNodeGuid = new ComNodeGuid(reader);
            KindRelation = new ComKindRelation(reader);
            if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
            {
              ValueNodeGuid = new ComNodeGuid(reader);
            }
            break;
        }
        // Consumes the closing tag only when it is really there, so an empty element read as a
        // single node is not overrun.
        reader.MoveToContent();
        if(reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "LazyLoadingArgs")
        {
          reader.Read();
        }
      }
      // Consumes the wrapper's closing tag only if the wrapper had content and the reader now
      // stands on its end.
      if (wrapperName != null && reader.MoveToContent() == XmlNodeType.EndElement && reader.LocalName == wrapperName)
      {
        reader.Read();
      }
    }

    /// <summary>
    /// Writes every attribute before any child element, because XmlWriter cannot add attributes
    /// once child content has started.
    /// </summary>
    public void WriteXml(System.Xml.XmlWriter writer)
    {
      writer.WriteStartElement("LazyLoadingArgs");
      // Enum values are written by name, and ReadXml turns them back with Enum.Parse.
      writer.WriteAttributeString("Type", Type.ToString());
      writer.WriteAttributeString("ValueDataType", ValueDataType.ToString());
      writer.WriteAttributeString("RoleSessionId", RoleSessionId.ToString());
      switch (Type)
      {
        case LazyLoadingArgs.LazyLoadingArgsType.ByKind:
          writer.WriteAttributeString("KindCode", KindCode);
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByRelation:
          ParentNodeGuid.WriteXml(writer);
          KindRelation.WriteXml(writer);
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByNodes:
          // The count is written so the reader knows how many guid elements to take.
          writer.WriteAttributeString("ComNodeGuidsLength", comNodeGuids.Length.ToString());
          foreach (ComNodeGuid comNodeGuid in this.comNodeGuids)
          {
            comNodeGuid.WriteXml(writer);
          }
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByKey:
          writer.WriteAttributeString("KindCode", KindCode);
          if (ValueDataType != LazyLoadingArgs.DataType.NodeGuid)
          {
            writer.WriteAttributeString("Value", Value);
          }
          // ByKey writes no kind relation; only the parent guid and, for a NodeGuid value, the
          // value guid follow as children.
          ParentNodeGuid.WriteXml(writer);
          if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
          {
            ValueNodeGuid.WriteXml(writer);
          }
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInKind:
          writer.WriteAttributeString("KindCode", KindCode);
          writer.WriteAttributeString("AttributeCode", AttributeCode);
          if (ValueDataType != LazyLoadingArgs.DataType.NodeGuid)
          {
            writer.WriteAttributeString("Value", Value);
          }
          // ByUniqueInKind writes no parent guid or relation, so the value guid is its only
          // possible child.
          if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
          {
            ValueNodeGuid.WriteXml(writer);
          }
          break;
        case LazyLoadingArgs.LazyLoadingArgsType.ByUniqueInParent:
          writer.WriteAttributeString("KindCode", KindCode);
          writer.WriteAttributeString("AttributeCode", AttributeCode);
          if (ValueDataType != LazyLoadingArgs.DataType.NodeGuid)
          {
            writer.WriteAttributeString("Value", Value);
          }
          ParentNodeGuid.WriteXml(writer);
          KindRelation.WriteXml(writer);
          if (ValueDataType == LazyLoadingArgs.DataType.NodeGuid)
          {
            ValueNodeGuid.WriteXml(writer);
          }
          break;
      }
      // With no child written, as for ByKind or an empty ByNodes, the element is self-closing,
      // which ReadXml handles by not expecting an end tag.
      writer.WriteEndElement();
    }

    #endregion
  }
}
