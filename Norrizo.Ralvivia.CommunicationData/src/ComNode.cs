/*
 * Converts graph nodes into flat transfer records that can be written to and read from XML, and
 * rebuilds nodes in a NodeSet from those records. The FromNode and FromNodes methods read a Node
 * inside a transaction and capture its kind code, Guid, version, tree key, parent, field values,
 * state links and, for link nodes, key parents. WriteXml and ReadXml carry the same data as
 * attributes on a "Node" element, followed by child elements in a fixed order. ToNode and ToNodes
 * go the other way: they create or find the node, then copy fields and state links onto it. String
 * identifiers are optional throughout and are controlled by includeStringIds.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.CommunicationData
{
  [XmlInclude(typeof(FullComNode))]
  [Serializable]
  public class ComNode
  {
    /// <summary>
    /// Records which node subclass the record came from. It is written by name into the "Type"
    /// attribute and read back with Enum.Parse, so renaming a member breaks data that is already
    /// stored.
    /// </summary>
    public enum nodeType
    {
      Tree,
      Only,
      Link,
      Heap,
    }

    public nodeType Type;
    [XmlAttribute("Kind")]
    public String KindCode;
    [XmlAttribute("FDN")]
    public String StringId;
    [XmlElement("TreeNodeKey")]
    public Object TreeKey;
    public Guid Guid;
    public Int64 Version;

    [XmlElement("ParentFdn")]
    public String ParentStringId;
    /// <summary>
    /// Null until set. For a root tree node or a link node, setParents and readContents store
    /// Guid.Empty rather than null, and getReferencedNodes treats Guid.Empty as having no parent.
    /// </summary>
    public Guid? ParentGuid;
    public String ParentKindCode;

    [XmlElement("Stamp")]
    public String ContributorStringId;
    /// <summary>
    /// Used by toHeapNode only when ParentGuid is null.
    /// </summary>
    public Guid? ContributorGuid;
    public String ContributorPKString;
    public String ContributorKindCode;


    [XmlArray("Fields")]
    [XmlArrayItem("FieldValue")]
    public ComFieldValue[] FieldValues;

    [XmlArrayItem("StateValue")]
    [XmlArray("States")]
    public ComStateNode[] StateNodes;

    [XmlArray("KParents")]
    [XmlArrayItem("KeyKindNode")]
    public ComKeyNode[] KeyParents;


    /// <summary>
    /// Starts with empty field and state arrays, so writeContents can read their Length. KeyParents
    /// stays null here and is only filled for link nodes.
    /// </summary>
    protected ComNode()
    {
      FieldValues = new ComFieldValue[0];
      StateNodes = new ComStateNode[0];
    }
    /// <summary>
    /// Builds the record straight from a positioned XmlReader through the virtual ReadXml.
    /// </summary>
    internal ComNode(System.Xml.XmlReader reader, bool includeStringIds)
    {
      this.ReadXml(reader, includeStringIds);
    }

    public static ComNode FromNode(Node node, Dictionary<Guid, String> knownStringIdentifiers, bool includeStringIds, BaseTransaction transaction)
    {
      return new ComNode(node, knownStringIdentifiers, includeStringIds, transaction);
    }

    /// <summary>
    /// Converts a batch of nodes in input order, sharing one string-identifier dictionary across
    /// every node in the call and across all of their parents, states and key parents. When lazy
    /// loading is Off each node becomes a plain ComNode; any other mode routes through
    /// FullComNode.FromNode instead.
    /// </summary>
    public static ComNode[] FromNodes(IEnumerable<Node> nodes, bool includeStringIds, LazyLoadingMode clientLazyLoadingMode, BaseTransaction transaction)
    {
      List<ComNode> res = new List<ComNode>();
      Dictionary<Guid, String> known_string_identifiers = new Dictionary<Guid, String>();

      ComNode res1;
      ComNode res2;
      foreach (var nd in nodes)
      {
        if (clientLazyLoadingMode == LazyLoadingMode.Off)
        {
          res1 = ComNode.FromNode(nd, known_string_identifiers, includeStringIds, transaction);
          res.Add(res1);
        }
        else
        {
          res2 = FullComNode.FromNode(nd, known_string_identifiers, includeStringIds, transaction);
          res.Add(res2);
        }
      }
      return res.ToArray();
    }

    /// <summary>
    /// Reads everything from the node within the given transaction. A node of an abstract kind is
    /// only logged, and construction still goes on.
    /// </summary>
    protected ComNode(Node node, Dictionary<Guid, String> knownStringIdentifiers, bool includeStringIds, BaseTransaction transaction)
    {
      Kind kind = node.GetKind(transaction);
      if (kind.GetIsAbstract(transaction))
      {
        Log.CodeError("Trying to serialize '" + node + "' which is of an abstract Kind.");
      }
      // Checks run in the order TreeNode, OnlyNode, LinkNode; any other node is recorded as Heap.
      Type = node is TreeNode ? nodeType.Tree : node is OnlyNode ? nodeType.Only : node is LinkNode ? nodeType.Link : nodeType.Heap;

      if (includeStringIds)
      {
        StringId = node.GetStringIdentifier(knownStringIdentifiers, transaction);
        // Link nodes have no single parent; their parents are captured as KeyParents in setParents
        // instead.
        ParentStringId = (node is TreeNode || node is OnlyNode || node is HeapNode) ? getParentStringIdentifier(node, knownStringIdentifiers, transaction) : null;
      }

      TreeKey = this.getTreeNodeKey(node, transaction);
      FieldValues = getFields(node, transaction);

      KindCode = kind.GetCode(transaction);
      Guid = node.Guid;
      Version = node.Version;
      StateNodes = getStates(node, knownStringIdentifiers, transaction);
      setParents(node, knownStringIdentifiers, transaction);
    }

    private Object getTreeNodeKey(Node node, BaseTransaction transaction)
    {
      if (node is TreeNode)
        return ((TreeNode)node).GetKey(transaction);
      return null;
    }
    /// <summary>
    /// Returns null for a root node. For a heap node, the contributor acts as the parent. The
    /// identifier is resolved through the shared knownStringIdentifiers dictionary.
    /// </summary>
    private String getParentStringIdentifier(Node node, Dictionary<Guid, String> knownStringIdentifiers, BaseTransaction transaction)
    {
      NodeGuid ng = null;
      if (node.GetIsRoot(transaction))
      {
        return null;
      }
      else if (node is TreeNode)
      {
        ng = ((TreeNode)node).GetParentNodeGuid(transaction);
      }
      else if (node is OnlyNode)
      {
        ng = ((OnlyNode)node).GetParentNodeGuid(transaction);
      }
      else if (node is HeapNode)
      {
        ng = ((HeapNode)node).GetContributorNodeGuid(transaction);
      }
      return ng.GetStringIdentifier(knownStringIdentifiers, transaction);
    }
    /// <summary>
    /// Produces one entry per field declared on the node's kind, in the kind's order, including
    /// fields whose value is null.
    /// </summary>
    private ComFieldValue[] getFields(Node node, BaseTransaction transaction)
    {
      List<ComFieldValue> res = new List<ComFieldValue>();
      Object value;
      foreach (var f in node.GetKind(transaction).Fields[transaction])
      {
        value = node.GetValue(f, transaction);
        res.Add(new ComFieldValue(f, value, transaction));
      }
      return res.ToArray();
    }
    /// <summary>
    /// Skips states whose target NodeGuid is null, so the array can be shorter than the kind's
    /// state list.
    /// </summary>
    private ComStateNode[] getStates(Node node, Dictionary<Guid, String> knownStringIdentifiers, BaseTransaction transaction)
    {
      List<ComStateNode> res = new List<ComStateNode>();
      NodeGuid ng;
      foreach (var st in node.GetKind(transaction).States[transaction])
      {
        ng = node.GetNodeGuid(st, transaction);
        if (ng != null)
        {
          res.Add(
            new ComStateNode(
            st.GetStateKind(transaction).GetCode(transaction), //This is the State Kind. NOT the Target Kind.
            st.GetVersion(transaction),
            ng.GetStringIdentifier(knownStringIdentifiers, transaction),
            ng.Guid,
            ng.Kind.GetCode(transaction)
            ));
        }
      }
      return res.ToArray();
    }
    /// <summary>
    /// Fills ParentGuid and ParentKindCode from the tree parent, the only-parent or the heap
    /// contributor. A root tree node and a link node get Guid.Empty and null instead. For link
    /// nodes it also records one ComKeyNode for each key kind of the link kind, holding the target,
    /// its kind code, its string id and the key kind's parenthood kind code and version.
    /// </summary>
    private void setParents(Node node, Dictionary<Guid, String> knownStringIdentifiers, BaseTransaction transaction)
    {
      if (node is TreeNode && !node.GetIsRoot(transaction))
      {
        ParentGuid = ((TreeNode)node).GetParentNodeGuid(transaction).Guid;
        ParentKindCode = ((TreeNode)node).GetParentNodeGuid(transaction).Kind.GetCode(transaction);
      }
      else if (node is OnlyNode)
      {
        ParentGuid = ((OnlyNode)node).GetParentNodeGuid(transaction).Guid;
        ParentKindCode = ((OnlyNode)node).GetParentNodeGuid(transaction).Kind.GetCode(transaction);
      }
      else if (node is HeapNode)
      {
        ParentGuid = ((HeapNode)node).GetContributorNodeGuid(transaction).Guid;
        ParentKindCode = ((HeapNode)node).GetContributorNodeGuid(transaction).Kind.GetCode(transaction);
      }
      else
      {
        ParentGuid = Guid.Empty;
        ParentKindCode = null;
      }

      if (!(node is LinkNode))
        KeyParents = null;
      else
      {
        List<ComKeyNode> kp = new List<ComKeyNode>();
        NodeGuid ng;
        ComKeyNode ckn;
        foreach (var kk in ((LinkNode)node).GetLinkKind(transaction).KeyKinds[transaction])
        {
          ng = ((LinkNode)node).GetNodeGuid(kk, transaction);
          ckn = new ComKeyNode(ng.Guid, ng.Kind.GetCode(transaction),
            ng.GetStringIdentifier(knownStringIdentifiers, transaction),
            kk.ParenthoodKind.GetCode(transaction), kk.GetVersion(transaction)
            );
          kp.Add(ckn);
        }
        KeyParents = kp.ToArray();
      }
    }

    public virtual Node ToNode(NodeSet nodeSet, BaseTransaction transaction)
    {
      return ToNode(false, nodeSet, transaction);
    }
    /// <summary>
    /// Picks among three cases. First, if the Guid is not loaded in the set and this is not an
    /// update, a new node of the right subclass is built from the kind found by KindCode. Second,
    /// if the Guid is already loaded and this is not an update, it is accepted only when it is the
    /// set's root, and otherwise an ArgumentException is thrown. Third, for an update the existing
    /// node is looked up. In every case fields and states are then copied onto the node.
    /// </summary>
    public virtual Node ToNode(bool update, NodeSet nodeSet, BaseTransaction transaction)
    {
      Node node;
      // A Guid that is known to the set but not loaded counts as absent, so a new node is created
      // for it.
      bool node_in_node_set = nodeSet.ContainsNode(Guid, transaction) && nodeSet.GetNodeGuid(Guid, transaction).IsLoaded(transaction);
      if (!node_in_node_set && !update)
      {
        Kind kind = nodeSet.FindKind(KindCode, transaction);
        if (kind is TreeKind)
        {
          node = toTreeNode((TreeKind)kind, transaction);
        }
        else if (kind is LinkKind)
        {
          node = toLinkNode((LinkKind)kind, transaction);
        }
        else if (kind is OnlyKind)
        {
          node = toOnlyNode((OnlyKind)kind, transaction);
        }
        else if (kind is HeapKind)
        {
          node = toHeapNode((HeapKind)kind, transaction);
        }
        else
        {
          throw new NotImplementedException("TODO: this type has not been managed");
        }
      }
      else if (node_in_node_set && !update)
      {
        if (Guid == nodeSet.Root.Guid)
        {
          node = nodeSet.Root;
        }
        else
        {
          throw new ArgumentException("Node with Guid '" + Guid + "' already in NodeSet. Can not insert it");
        }
      }
      else
      {
        node = nodeSet.FindNode(Guid, transaction);
      }

      fillFieldsValues(node, transaction);
      fillStateNodes(node, transaction);
      return node;
    }

    /// <summary>
    /// Converts every record first, then runs a second state pass over the same records. In that
    /// pass each node is fetched by Guid from the node set, after the whole batch has been created.
    /// The returned array keeps the input order.
    /// </summary>
    public static Node[] ToNodes(ComNode[] comNodes, bool update, NodeSet nodeSet, BaseTransaction transaction)
    {
      List<Node> res = new List<Node>();
      foreach (var cn in comNodes)
      {
        res.Add(cn.ToNode(update, nodeSet, transaction));
      }
      for (int i = 0; i < comNodes.Length; i++)
      {
        comNodes[i].fillStateNodes(nodeSet.GetNodeGuid(comNodes[i].Guid, transaction).GetNode(transaction), transaction);
      }
      return res.ToArray();
    }

    private TreeNode toTreeNode(TreeKind treeKind, BaseTransaction transaction)
    {
      TreeNode treeNode;
      // A record whose kind code is exactly "Root" maps onto the set's existing root and does not
      // create a node; any other tree record needs ParentGuid to have a value.
      if (KindCode != "Root")
      {
        Kind parentKind = null;
        // The parent's kind comes from an already known NodeGuid when there is one; otherwise it
        // is resolved from ParentKindCode, so that NodeGuid.Get can refer to a parent that has not
        // been loaded yet.
        NodeGuid ng = treeKind.NodeSet.GetNodeGuid(ParentGuid.Value, transaction);
        if (ng != null)
        {
          parentKind = ng.Kind;
        }
        else
        {
          parentKind = treeKind.NodeSet.FindKind(ParentKindCode, transaction);
        }
        treeNode = new TreeNode(treeKind, NodeGuid.Get(ParentGuid.Value, parentKind, transaction), TreeKey, Guid, Version, transaction);
      }
      else
      {
        treeNode = treeKind.NodeSet.Root;
      }
      return treeNode;
    }
    private LinkNode toLinkNode(LinkKind linkKind, BaseTransaction transaction)
    {
      List<LinkKeyKindNode> kpn = new List<LinkKeyKindNode>();
      // Requires KeyParents to be non-null. Each key parent is resolved to a NodeGuid, and the key
      // kind is selected by the parenthood kind code together with the version that was recorded
      // when the record was written.
      for (int i = 0; i < KeyParents.Length; i++)
      {
        ComKeyNode ckn = KeyParents[i];
        Kind nodeKind = null;
        NodeGuid pn = linkKind.NodeSet.GetNodeGuid(ckn.ParentGuid, transaction);
        if (pn != null)
        {
          nodeKind = pn.Kind;
        }
        else
        {
          nodeKind = linkKind.NodeSet.FindKind(ckn.KindCode, transaction);
          pn = NodeGuid.Get(ckn.ParentGuid, nodeKind, transaction);
        }
        Kind parentNodeKind = linkKind.NodeSet.FindKind(ckn.ParentKindCode, transaction);
        KeyKind keyKind = linkKind.KeyKinds[parentNodeKind, ckn.ParentVersion, transaction];
        LinkKeyKindNode ldkn = new LinkKeyKindNode(keyKind, pn);
        kpn.Add(ldkn);
      }
      return new LinkNode(linkKind, kpn, Guid, Version, transaction);
    }
    private OnlyNode toOnlyNode(OnlyKind onlyKind, BaseTransaction transaction)
    {
      Kind parentKind = null;
      NodeGuid ng = onlyKind.NodeSet.GetNodeGuid(ParentGuid.Value, transaction);
      if (ng != null)
      {
        parentKind = ng.Kind;
      }
      else
      {
        parentKind = onlyKind.NodeSet.FindKind(ParentKindCode, transaction);
      }
      return new OnlyNode(onlyKind, NodeGuid.Get(ParentGuid.Value, parentKind, transaction), Guid, Version, transaction);
    }
    private HeapNode toHeapNode(HeapKind heapKind, BaseTransaction transaction)
    {
      Kind parentKind = null;
      // Prefers ParentGuid and falls back to ContributorGuid. Records built by FromNode store the
      // heap contributor in ParentGuid, so the fallback only matters for records filled some other
      // way.
      Guid? parentGuid = ParentGuid != null ? ParentGuid.Value : ContributorGuid != null ? ContributorGuid.Value : (Guid?)null;
      NodeGuid ng = heapKind.NodeSet.GetNodeGuid(parentGuid.Value, transaction);
      if (ng != null)
      {
        parentKind = ng.Kind;
      }
      else
      {
        // Uses the same preference for the kind code: ParentKindCode first, then
        // ContributorKindCode.
        parentKind = heapKind.NodeSet.FindKind(ParentKindCode ?? ContributorKindCode, transaction);
      }
      return new HeapNode(heapKind, NodeGuid.Get(parentGuid.Value, parentKind, transaction), Guid, Version, transaction);
    }
    /// <summary>
    /// Looks up a parent in a Guid map. A missing entry raises a ConstraintException whose
    /// arguments are this record's StringId, or its Guid text when StringId is null, together with
    /// the parent key string.
    /// </summary>
    private NodeGuid getNode(Dictionary<Guid, NodeGuid> nodeReferences, String parentPKString, Guid parentGuid)
    {
      if (!nodeReferences.ContainsKey(parentGuid))
      {
        ConstraintException ex = new ConstraintException("DeserializationMissingParent", new object[] { StringId ?? Guid.ToString(), parentPKString });
        ex.AddSuggestion("ContactServiceArchitect", new object[0]);
        throw ex;
      }
      return nodeReferences[parentGuid];
    }
    /// <summary>
    /// Each stored value is converted against the target node's kind, and then set through the
    /// node, one field at a time.
    /// </summary>
    protected void fillFieldsValues(Node node, BaseTransaction transaction)
    {
      FieldValue fv;
      for (int i = 0; i < FieldValues.Length; i++)
      {
        fv = FieldValues[i].ToFieldValue(node.GetKind(transaction), transaction);
        node.SetValue(fv.Field, fv.Value, transaction);
      }
    }
    /// <summary>
    /// Resolves each state by the state kind code and the recorded version. The target kind comes
    /// from KindCode when it is present. Otherwise it is taken as the part of ParentStringId before
    /// the first '('; for example, "Order(7)" gives the kind code "Order".
    /// </summary>
    internal void fillStateNodes(Node node, BaseTransaction transaction)
    {
      Kind nodeKind = node.GetKind(transaction);

      for (int i = 0; i < StateNodes.Length; i++)
      {
        ComStateNode stn = StateNodes[i];
        Kind stateKind = nodeKind.NodeSet.FindKind(stn.StateKindCode, transaction);
        State state = nodeKind.States[stateKind, stn.StateVersion, transaction];

        Kind depositaryKind;
        if (!String.IsNullOrEmpty(stn.KindCode))
        {
          depositaryKind = nodeKind.NodeSet.FindKind(stn.KindCode, transaction);
          node.SetNode(state, NodeGuid.Get(stn.ParentGuid, depositaryKind, transaction), transaction);
        }
        else
        {
          string pKString = stn.ParentStringId.Substring(0, stn.ParentStringId.IndexOf('('));
          depositaryKind = nodeKind.NodeSet.FindKind(pKString, transaction);
          node.SetNode(state, NodeGuid.Get(stn.ParentGuid, depositaryKind, transaction), transaction);
        }
      }
    }
    /// <summary>
    /// Collects each distinct Guid the record points at: its parent, then key parents, then state
    /// targets. Each Guid maps to its string id, or to its Guid text when there is none. When a
    /// Guid repeats, the first entry wins, and a Guid.Empty parent is left out.
    /// </summary>
    public virtual Dictionary<Guid, String> getReferencedNodes()
    {
      Dictionary<Guid, String> referencedNodes = new Dictionary<Guid, String>();
      if (ParentGuid.HasValue && ParentGuid != Guid.Empty)
      {
        if (!referencedNodes.ContainsKey(ParentGuid.Value))
        {
          referencedNodes.Add(ParentGuid.Value, ParentStringId ?? ParentGuid.ToString());
        }
      }
      if (KeyParents != null)
      {
        foreach (var kp in KeyParents)
        {
          if (!referencedNodes.ContainsKey(kp.ParentGuid))
          {
            referencedNodes.Add(kp.ParentGuid, kp.ParentStringId ?? kp.ParentGuid.ToString());
          }
        }
      }
      if (StateNodes != null)
      {
        foreach (var st in StateNodes)
        {
          if (!referencedNodes.ContainsKey(st.ParentGuid))
          {
            referencedNodes.Add(st.ParentGuid, st.ParentStringId ?? st.ParentGuid.ToString());
          }
        }
      }
      return referencedNodes;
    }

    public override string ToString()
    {
      // The ?? binds looser than +, so a record without StringId shows as KindCode followed by
      // "(no string id)", then the Guid.
      return (StringId ?? KindCode + "(no string id)") + ", " + Guid.ToString();
    }

    public virtual System.Xml.Schema.XmlSchema GetSchema()
    {
      return null;
    }

    /// <summary>
    /// Acts only when the reader is on a "Node" element; anything else is left untouched. After the
    /// contents it consumes the matching end tag when one is present.
    /// </summary>
    public virtual void ReadXml(XmlReader reader, bool includeStringIds)
    {
      XmlNodeType nt = reader.MoveToContent();
      if (nt == XmlNodeType.Element && reader.LocalName == "Node")
      {
        readContents(reader, includeStringIds);
        reader.MoveToContent();
        if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "Node")
          reader.Read();
      }
    }
    protected void readContents(System.Xml.XmlReader reader, bool includeStringIds)
    {
      // The "Type", "KindCode" and "Guid" attributes are required; Enum.Parse and the Guid
      // constructor throw when one of them is missing or malformed.
      Type = (nodeType)Enum.Parse(typeof(nodeType), reader["Type"]);

      KindCode = reader["KindCode"];
      Guid = new Guid(reader["Guid"]);
      string version = reader["Version"];
      // A missing Version attribute gives 0.
      this.Version = version == null ? 0 : Int64.Parse(version);

      if (includeStringIds)
      {
        StringId = reader["StringId"];
      }

      // Only string, Int32, DateTime and Decimal key type names are recognised; for any other type
      // name TreeKey keeps its current value.
      if (Type == nodeType.Tree)
      {
        string treeKeyType = reader["TreeKeyType"];
        if (treeKeyType == "System.String")
        {
          TreeKey = reader["TreeKey"];
        }
        else if (treeKeyType == "System.Int32")
        {
          TreeKey = Int32.Parse(reader["TreeKey"], CultureInfo.InvariantCulture);
        }
        else if (treeKeyType == "System.DateTime")
        {
          // RoundtripKind restores the DateTimeKind that the "o" format wrote.
          TreeKey = DateTime.Parse(reader["TreeKey"], null, DateTimeStyles.RoundtripKind);
        }
        else if (treeKeyType == "System.Decimal")
        {
          TreeKey = Decimal.Parse(reader["TreeKey"], CultureInfo.InvariantCulture);
        }
      }
      else
      {
        TreeKey = null;
      }
      
      if (Type != nodeType.Link)
      {
        ParentKindCode = reader["ParentKindCode"];
        ParentGuid = new Guid(reader["ParentGuid"]);
        if (includeStringIds)
        {
          ParentStringId = reader["ParentStringId"];
        }
      }
      else
      {
        ParentKindCode = null;
        ParentGuid = Guid.Empty;
        ParentStringId = null;
      }

      // KeyParentsLength is read only for link nodes, while the field and state counts are always
      // required. A missing count makes Int32.Parse throw.
      int kpLength = 0;
      if(Type==nodeType.Link)
      {
        kpLength= readLength(reader, "KeyParentsLength");
      }
      int fvLength = readLength(reader, "FieldValuesLength");
      int stLength = readLength(reader, "StateNodesLength");

      // Steps past the start tag so that the children can be read, in the same order that
      // writeContents emits them: key parents, then field values, then state nodes.
      reader.Read();

      if (kpLength != 0)
      {
        List<ComKeyNode> keyParents = new List<ComKeyNode>();
        for (int i = 0; i < kpLength; i++)
        {
          ensureNotEof(reader);
          ComKeyNode comKeyNode = new ComKeyNode(reader, includeStringIds);
          keyParents.Add(comKeyNode);
        }
        KeyParents = keyParents.ToArray();
      }
      else
      {
        KeyParents = null;
      }

      if (fvLength != 0)
      {
        List<ComFieldValue> fieldValues = new List<ComFieldValue>();
        for (int i = 0; i < fvLength; i++)
        {
          ensureNotEof(reader);
          ComFieldValue fv = new ComFieldValue(reader);
          fieldValues.Add(fv);
        }
        FieldValues = fieldValues.ToArray();
        reader.MoveToContent();
      }
      else
      {
        FieldValues = new ComFieldValue[0];
      }

      if (stLength != 0)
      {
        List<ComStateNode> stateNodes = new List<ComStateNode>();
        for (int i = 0; i < stLength; i++)
        {
          ensureNotEof(reader);
          ComStateNode stn = new ComStateNode(reader, includeStringIds);
          stateNodes.Add(stn);
        }
        StateNodes = stateNodes.ToArray();
        reader.MoveToContent();
      }
      else
      {
        StateNodes = new ComStateNode[0];
      }
    }
    /// <summary>
    /// Parses the count with the invariant culture and rejects negative values with an
    /// XmlException, so that a bad count fails here rather than inside the loops.
    /// </summary>
    private static int readLength(System.Xml.XmlReader reader, string attributeName)
    {
      int length = Int32.Parse(reader[attributeName], CultureInfo.InvariantCulture);
      if (length < 0)
      {
        throw new XmlException("Attribute '" + attributeName + "' must not be negative.");
      }
      return length;
    }
    /// <summary>
    /// Guards each child read, so a count larger than the number of children ends in an
    /// XmlException rather than in a partial record.
    /// </summary>
    private static void ensureNotEof(System.Xml.XmlReader reader)
    {
      if (reader.EOF)
      {
        throw new XmlException("Unexpected end of data while reading node contents.");
      }
    }
    /// <summary>
    /// Wraps the contents in a "Node" element, which is the element name ReadXml expects.
    /// </summary>
    public virtual void WriteXml(System.Xml.XmlWriter writer, bool includeStringIds)
    {
      writer.WriteStartElement("Node");
      writeContents(writer, includeStringIds);
      writer.WriteEndElement();
    }
    protected virtual void writeContents(System.Xml.XmlWriter writer, bool includeStringIds)
    {
      writer.WriteAttributeString("Type", Type.ToString());
      if (includeStringIds)
      {
        writer.WriteAttributeString("StringId", StringId);
      }
      writer.WriteAttributeString("Guid", Guid.ToString());
      // Version is written with the current culture, while ReadXml parses it with Int64.Parse
      // under the current culture, so both sides rely on the same culture setting.
      writer.WriteAttributeString("Version", Version.ToString());
      writer.WriteAttributeString("KindCode", KindCode);

      if (Type == ComNode.nodeType.Tree)
      {
        // Writing the runtime type name lets readContents choose the parser. A tree record with a
        // null TreeKey throws here.
        writer.WriteAttributeString("TreeKeyType", TreeKey.GetType().FullName);
        if (TreeKey is int)
        {
          writer.WriteAttributeString("TreeKey", ((int)TreeKey).ToString(CultureInfo.InvariantCulture));
        }
        else if (TreeKey is DateTime)
        {
          // The "o" round-trip format keeps ticks and DateTimeKind, matching the RoundtripKind
          // parse in readContents.
          writer.WriteAttributeString("TreeKey", ((DateTime)TreeKey).ToString("o"));
        }
        else
        {
          // String and decimal keys are converted with the invariant culture, matching the
          // reader, so the decimal separator round-trips.
          writer.WriteAttributeString("TreeKey", Convert.ToString(TreeKey, CultureInfo.InvariantCulture));
        }
      }     
      
      if(Type!=nodeType.Link)
      {
        writer.WriteAttributeString("ParentKindCode", ParentKindCode);
        writer.WriteAttributeString("ParentGuid", ParentGuid.ToString());
        if (includeStringIds)
        {
          writer.WriteAttributeString("ParentStringId", ParentStringId);
        }
      }

      if (Type == nodeType.Link)
      {
        // A link record with null KeyParents is written with a count of "0", which readContents
        // turns back into null KeyParents.
        writer.WriteAttributeString("KeyParentsLength", (KeyParents==null) ? "0" : KeyParents.Length.ToString(CultureInfo.InvariantCulture));
      }
      writer.WriteAttributeString("FieldValuesLength", FieldValues.Length.ToString(CultureInfo.InvariantCulture));
      writer.WriteAttributeString("StateNodesLength", StateNodes.Length.ToString(CultureInfo.InvariantCulture));
      
      // Children must follow the counts written above, in this order, because readContents reads
      // them back purely by position and count.
      if (KeyParents != null)
      {
        foreach (var kp in KeyParents)
        {
          kp.WriteXml(writer, includeStringIds);
        }
      }
      foreach (var fv in FieldValues)
      {
        fv.WriteXml(writer);
      }
      foreach (var st in StateNodes)
      {
        st.WriteXml(writer, includeStringIds);
      }
    }

  }
}
