/*
 * Wraps rule-set nodes in typed objects: a getter with expression columns, service contact fields,
 * plug-ins with their role-kind links, ranked config priorities, child link node columns, and two
 * list types. Each wrapper is built through a static New factory. The factory returns null for a
 * null node, builds the wrapper when the node Is the matching Structure type, and throws
 * ArgumentException otherwise. Scalar properties read a field through the node indexer keyed by a
 * Structure member and write through a second indexer that also passes typedRuleSet.RoleNode.
 * Reference properties wrap the stored node again through the target type's New, and collection
 * properties walk child nodes along a Structure link and wrap each one.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System;
  using System.Collections.Generic;
  using System.IO.Compression;

  using Norrizo.Tools.Common;
  using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
  using Norrizo.Ralvivia.WritableNodeSet;
  using Norrizo.Ralvivia.Multithreading;

  /// <summary>
  /// Wraps a tree node of the SingleNodeGetter structure type and exposes its Plural text and the
  /// expression columns linked to it through PropertyColumn__Property.
  /// </summary>
  public class SingleNodeGetter : Norrizo.Ralvivia.TypedRuleSet.NodeGetter
  {
    /// <summary>
    /// Protected so that wrappers are made through New, which checks the node type first.
    /// </summary>
    protected SingleNodeGetter(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                  , TreeNode singleNodeGetterTreeNode)
      : base(typedRuleSet, singleNodeGetterTreeNode)
    {}
    /// <summary>
    /// A null node gives null, so the result of a lookup that found nothing passes straight
    /// through. A node that is not of Structure.SingleNodeGetter throws ArgumentException instead
    /// of yielding a wrapper of the wrong kind. The new modifier hides the base NodeGetter.New of
    /// the same shape.
    /// </summary>
    internal static new SingleNodeGetter New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                        , TreeNode singleNodeGetterTreeNode)
    {
      if (singleNodeGetterTreeNode == null)
      {
        return null;
      }
      if (singleNodeGetterTreeNode.Is(typedRuleSet.Structure.SingleNodeGetter))
      {
        return new SingleNodeGetter(typedRuleSet, singleNodeGetterTreeNode);
      }
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
    
    /// <summary>
    /// Reads through the one-argument indexer and writes through the two-argument indexer that also
    /// passes typedRuleSet.RoleNode. Every scalar property below uses the same pairing.
    /// </summary>
    public System.String Plural
    {
      get
      {
        return Node[typedRuleSet.Structure.SingleNodeGetter__Plural];
      }
      set
      {
        Node[typedRuleSet.Structure.SingleNodeGetter__Plural, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Looks up the child reached over PropertyColumn__Property whose key array holds only
    /// view.Node, and wraps the link node found through SingleNodeGetterExpressionColumn.New.
    /// </summary>
    public SingleNodeGetterExpressionColumn SingleNodeGetterExpressionColumn(Norrizo.Ralvivia.TypedRuleSet.View view)
    {
      LinkNode linkNode
        = Node.Child(typedRuleSet.Structure.PropertyColumn__Property
        , new [] {view.Node});
      SingleNodeGetterExpressionColumn singleNodeGetterExpressionColumn
        = Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn.New(typedRuleSet, linkNode);
      return singleNodeGetterExpressionColumn;
    }
    /// <summary>
    /// Builds a fresh list on each read. Every child along PropertyColumn__Property is cast to
    /// LinkNode, and only those that are of the SingleNodeGetterExpressionColumn type are kept.
    /// Other children on that link are skipped, and the order follows Node.Children.
    /// </summary>
    public SingleNodeGetterExpressionColumns SingleNodeGetterExpressionColumns
    {
      get
      {
        List<Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn> result
          = new List<Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn>();
        foreach (var node in Node.Children(typedRuleSet.Structure.PropertyColumn__Property))
        {
          var linkNode = node as LinkNode;
          if (linkNode.Is(typedRuleSet.Structure.SingleNodeGetterExpressionColumn))
          {
            result.Add(Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumn.New(typedRuleSet, linkNode));
          }
        }
        return new Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetterExpressionColumns(typedRuleSet, result);
      }
    }
  } // SingleNodeGetter

  /// <summary>
  /// Wraps the OnlyNode of the ServiceInformation type and exposes its contact text fields and an
  /// Icon byte array, all stored on that one node.
  /// </summary>
  public class ServiceInformation : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetObject
  {
    /// <summary>
    /// Typed view of the base Node; the as cast gives null if Node is not an OnlyNode.
    /// </summary>
    public OnlyNode OnlyNode
    {
      get { return Node as OnlyNode; }
    }
    protected ServiceInformation(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                  , OnlyNode serviceInformationOnlyNode)
      : base(typedRuleSet, serviceInformationOnlyNode)
    {}
    /// <summary>
    /// Same null and type checks as the other factories, here against Structure.ServiceInformation.
    /// </summary>
    internal static new ServiceInformation New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                      , OnlyNode serviceInformationOnlyNode)
    {
      if (serviceInformationOnlyNode == null)
      {
        return null;
      }
      if (serviceInformationOnlyNode.Is(typedRuleSet.Structure.ServiceInformation))
      {
        return new ServiceInformation(typedRuleSet, serviceInformationOnlyNode);
      }
      throw new ArgumentException("Unexpected type of OnlyNode.");
    }
    
    /// <summary>
    /// Returns the rule set's own Root, not a node reached from this object.
    /// </summary>
    public Norrizo.Ralvivia.TypedRuleSet.Root Root
    {
      get
      {
        return typedRuleSet.Root;
      }
    }
    public System.String Company
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ServiceInformation__Company];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ServiceInformation__Company, typedRuleSet.RoleNode] = value;
      }
    }
    public System.String Phone
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ServiceInformation__Phone];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ServiceInformation__Phone, typedRuleSet.RoleNode] = value;
      }
    }
    public System.String Mail
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ServiceInformation__Mail];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ServiceInformation__Mail, typedRuleSet.RoleNode] = value;
      }
    }
    public System.String Address
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ServiceInformation__Address];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ServiceInformation__Address, typedRuleSet.RoleNode] = value;
      }
    }
    public System.String URL
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ServiceInformation__URL];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ServiceInformation__URL, typedRuleSet.RoleNode] = value;
      }
    }
    public System.String Description
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ServiceInformation__Description];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ServiceInformation__Description, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Icon goes through the same indexer pair as the text fields, so the byte array is stored on
    /// the node like any other field.
    /// </summary>
    public byte[] Icon
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ServiceInformation__Icon];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ServiceInformation__Icon, typedRuleSet.RoleNode] = value;
      }
    }
  } // ServiceInformation

  /// <summary>
  /// Wraps a PlugIn tree node: its key is the Code, it carries a Description, and it owns
  /// PlugInRoleKind link children keyed by a Kind.
  /// </summary>
  public class PlugIn : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetObject
  {
    public TreeNode TreeNode
    {
      get { return Node as TreeNode; }
    }
    protected PlugIn(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
            , TreeNode plugInTreeNode)
      : base(typedRuleSet, plugInTreeNode)
    {}
    /// <summary>
    /// Same factory checks, against Structure.PlugIn.
    /// </summary>
    internal static new PlugIn New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                  , TreeNode plugInTreeNode)
    {
      if (plugInTreeNode == null)
      {
        return null;
      }
      if (plugInTreeNode.Is(typedRuleSet.Structure.PlugIn))
      {
        return new PlugIn(typedRuleSet, plugInTreeNode);
      }
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
    
    /// <summary>
    /// Opens a ReadableUsableTransaction on the rule set's node set only for this read and disposes
    /// it when the using block exits. It then compares the text built from the node's keys with
    /// "TreeViewAndGrid"; any other text gives false.
    /// </summary>
    public Boolean IsTreeViewAndGrid
    {
      get
      {
        using (ReadableUsableTransaction transaction
          = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          return Node.GetStringFromKeys(transaction) == "TreeViewAndGrid";
        }
      }
    }
    /// <summary>
    /// The key is cast directly, so a key that is not a string throws InvalidCastException, while a
    /// null key gives null. The setter replaces the key through UpdateKey rather than through a
    /// field indexer.
    /// </summary>
    public System.String Code
    {
      get
      {
        return (System.String)TreeNode.Key;
      }
      set
      {
        TreeNode.UpdateKey(value);
      }
    }
    public Norrizo.Ralvivia.TypedRuleSet.Root Root
    {
      get
      {
        return typedRuleSet.Root;
      }
    }
    public System.String Description
    {
      get
      {
        return TreeNode[typedRuleSet.Structure.PlugIn__Description];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.PlugIn__Description, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Looks up the PlugInRoleKind__PlugIn child keyed by kind.Node alone and wraps the link node
    /// found.
    /// </summary>
    public PlugInRoleKind PlugInRoleKind(Kind kind)
    {
      LinkNode linkNode
        = Node.Child(typedRuleSet.Structure.PlugInRoleKind__PlugIn
        , new [] {kind.Node});
      PlugInRoleKind plugInRoleKind
        = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode);
      return plugInRoleKind;
    }
    /// <summary>
    /// Wraps each child along PlugInRoleKind__PlugIn without the type filter that
    /// SingleNodeGetterExpressionColumns applies, and returns a new list on each read.
    /// </summary>
    public PlugInRoleKinds PlugInRoleKinds
    {
      get
      {
        List<Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind> result
          = new List<Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind>();
        foreach (var node in Node.Children(typedRuleSet.Structure.PlugInRoleKind__PlugIn))
        {
          var linkNode = node as LinkNode;
          result.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode));
        }
        return new Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKinds(typedRuleSet, result);
      }
    }
    /// <summary>
    /// Creates a child of type PlugInRoleKind on the PlugInRoleKind__PlugIn link, keyed by
    /// kind.Node and with an empty property array, and wraps the returned link node.
    /// PlugInRoleKind(kind) looks up children by that same key.
    /// </summary>
    public PlugInRoleKind InsertPlugInRoleKind(Kind kind)
    {
      var linkNodePlugInRoleKind
        = Node.InsertChild(typedRuleSet.Structure.PlugInRoleKind
        , typedRuleSet.Structure.PlugInRoleKind__PlugIn
        , new [] {kind.Node}
        , new PropertyObject[] {} );
      return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNodePlugInRoleKind);
    }
  } // PlugIn

  /// <summary>
  /// Wraps a ConfigPriority tree node whose key is an integer rank; it hangs under a parent Role
  /// and points to a Config. IComparable orders instances by Rank.
  /// </summary>
  public class ConfigPriority : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetObject, System.IComparable
  {
    public TreeNode TreeNode
    {
      get { return Node as TreeNode; }
    }
    protected ConfigPriority(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                , TreeNode configPriorityTreeNode)
      : base(typedRuleSet, configPriorityTreeNode)
    {}
    /// <summary>
    /// Same factory checks, against Structure.ConfigPriority.
    /// </summary>
    internal static new ConfigPriority New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                    , TreeNode configPriorityTreeNode)
    {
      if (configPriorityTreeNode == null)
      {
        return null;
      }
      if (configPriorityTreeNode.Is(typedRuleSet.Structure.ConfigPriority))
      {
        return new ConfigPriority(typedRuleSet, configPriorityTreeNode);
      }
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
    
    /// <summary>
    /// A key that is null or not a boxed Int32 reads as -1. For keys 3 and missing, Rank gives 3
    /// and -1, so CompareTo puts the missing one first. Writing goes through UpdateKey, as
    /// PlugIn.Code does.
    /// </summary>
    public System.Int32 Rank
    {
      get
      {
        return (TreeNode.Key as System.Int32?) ?? -1;
      }
      set
      {
        TreeNode.UpdateKey(value);
      }
    }
    /// <summary>
    /// The role is this tree node's parent heap node, wrapped again on each read.
    /// </summary>
    public Role Role
    {
      get
      {
        var heapNode = TreeNode.ParentHeapNode;
        var role
          = Norrizo.Ralvivia.TypedRuleSet.Role.New(typedRuleSet, heapNode);
        return role;
      }
    }
    public Norrizo.Ralvivia.TypedRuleSet.Config Config
    {
      get
      {
        var heapNode
          = TreeNode[typedRuleSet.Structure.ConfigPriority__Config];
        return Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, heapNode);
      }
      // A null value clears the reference without touching value.Node; otherwise the wrapped node
      // is stored after an as cast to HeapNode.
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.ConfigPriority__Config, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.ConfigPriority__Config, typedRuleSet.RoleNode]
            = value.Node as HeapNode;
        }
      }
    }
    public System.Boolean AllowUpdate
    {
      get
      {
        return TreeNode[typedRuleSet.Structure.ConfigPriority__AllowUpdate];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.ConfigPriority__AllowUpdate, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Delegates to Int32.CompareTo on the two Rank values, so equal ranks compare as 0, including
    /// two that both read -1. Any object that is not a ConfigPriority throws ArgumentException
    /// naming its type.
    /// </summary>
    public Int32 CompareTo(Object obj)
    {
      if (obj is ConfigPriority)
      {
        return Rank.CompareTo(((ConfigPriority) obj).Rank);
      }
      throw new ArgumentException("Cannot compare a ConfigPriority with a " + obj.GetType().ToString());
    }
  } // ConfigPriority

  /// <summary>
  /// Wraps a ChildLinkNodesColumn link node. Two key nodes give its View and KeyKind, and indexed
  /// fields hold references, labels, filter settings and display flags.
  /// </summary>
  public class ChildLinkNodesColumn : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetObject
  {
    public LinkNode LinkNode
    {
      get { return Node as LinkNode; }
    }
    protected ChildLinkNodesColumn(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                  , LinkNode childLinkNodesColumnLinkNode)
      : base(typedRuleSet, childLinkNodesColumnLinkNode)
    {}
    /// <summary>
    /// Same factory checks, against Structure.ChildLinkNodesColumn.
    /// </summary>
    internal static new ChildLinkNodesColumn New(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                        , LinkNode childLinkNodesColumnLinkNode)
    {
      if (childLinkNodesColumnLinkNode == null)
      {
        return null;
      }
      if (childLinkNodesColumnLinkNode.Is(typedRuleSet.Structure.ChildLinkNodesColumn))
      {
        return new ChildLinkNodesColumn(typedRuleSet, childLinkNodesColumnLinkNode);
      }
      throw new ArgumentException("Unexpected type of LinkNode.");
    }
    
    /// <summary>
    /// View and KeyKind come from the link's keys through KeyNode and have no setter here.
    /// SecondKeyKind, by contrast, is an indexed field and can be written.
    /// </summary>
    public Norrizo.Ralvivia.TypedRuleSet.View View
    {
      get
      {
        var linkNode
          = LinkNode.KeyNode(typedRuleSet.Structure.ChildLinkNodesColumn__View);
        return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode);
      }
    }
    public Norrizo.Ralvivia.TypedRuleSet.KeyKind KeyKind
    {
      get
      {
        var treeNode
          = LinkNode.KeyNode(typedRuleSet.Structure.ChildLinkNodesColumn__KeyKind);
        return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, treeNode);
      }
    }
    public Norrizo.Ralvivia.TypedRuleSet.KeyKind SecondKeyKind
    {
      get
      {
        var treeNode
          = LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind];
        return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, treeNode);
      }
      // Same null branch as ConfigPriority.Config: null clears the field, otherwise the wrapped
      // node is stored as a TreeNode.
      set
      {
        if (value == null)
        {
          LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind, typedRuleSet.RoleNode] = null;
        }
        else
        {
          LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind, typedRuleSet.RoleNode]
            = value.Node as TreeNode;
        }
      }
    }
    /// <summary>
    /// The stored tree node goes through _InterfaceManager.VertexNew and then an as cast, so a
    /// vertex of another type reads as null rather than throwing.
    /// </summary>
    public WayVertex WrappingWayVertex
    {
      get
      {
        var treeNode
          = LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex];
        return _InterfaceManager.VertexNew(typedRuleSet, treeNode) as Norrizo.Ralvivia.TypedRuleSet.WayVertex;
      }
      set
      {
        if (value == null)
        {
          LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex, typedRuleSet.RoleNode] = null;
        }
        else
        {
          LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex, typedRuleSet.RoleNode]
            = value.Node as TreeNode;
        }
      }
    }
    public System.String AlternativeNodeLabel
    {
      get
      {
        return LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel];
      }
      set
      {
        LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel, typedRuleSet.RoleNode] = value;
      }
    }
    public System.String DefaultValue
    {
      get
      {
        return LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__DefaultValue];
      }
      set
      {
        LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__DefaultValue, typedRuleSet.RoleNode] = value;
      }
    }
    public System.Boolean TextFilteringEnabled
    {
      get
      {
        return LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__TextFilteringEnabled];
      }
      set
      {
        LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__TextFilteringEnabled, typedRuleSet.RoleNode] = value;
      }
    }
    public System.String FilteringCondition
    {
      get
      {
        return LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__FilteringCondition];
      }
      set
      {
        LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__FilteringCondition, typedRuleSet.RoleNode] = value;
      }
    }
    public System.String SelectableNodes
    {
      get
      {
        return LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__SelectableNodes];
      }
      set
      {
        LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__SelectableNodes, typedRuleSet.RoleNode] = value;
      }
    }
    public System.Boolean ShowIconInDataGrid
    {
      get
      {
        return LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__ShowIconInDataGrid];
      }
      set
      {
        LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__ShowIconInDataGrid, typedRuleSet.RoleNode] = value;
      }
    }
    public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter SortByDataTypeGetter
    {
      get
      {
        var treeNode
          = LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter];
        return Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter.New(typedRuleSet, treeNode);
      }
      // Same null branch as SecondKeyKind; clearing the field writes null, while any other value
      // stores its node as a TreeNode.
      set
      {
        if (value == null)
        {
          LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter, typedRuleSet.RoleNode] = null;
        }
        else
        {
          LinkNode[typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter, typedRuleSet.RoleNode]
            = value.Node as TreeNode;
        }
      }
    }
    /// <summary>
    /// Wraps the child of type Structure.Column found by the one-argument Child, read fresh each
    /// time; there is no setter.
    /// </summary>
    public Norrizo.Ralvivia.TypedRuleSet.Column Column
    {
      get
      {
        var heapNode
          = Node.Child(typedRuleSet.Structure.Column);
        var column
          = Norrizo.Ralvivia.TypedRuleSet.Column.New(typedRuleSet, heapNode);
        return column;
      }
    }
  } // ChildLinkNodesColumn

  /// <summary>
  /// Typed list of TypedNodeAction; the two constructors let callers pass either a UniqueLinkedList
  /// or a List to the base list class.
  /// </summary>
  public class TypedNodeActions : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetObjectList<TypedNodeAction>
  {
    internal TypedNodeActions(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                 , UniqueLinkedList<Norrizo.Ralvivia.TypedRuleSet.TypedNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {}
    internal TypedNodeActions(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                 , List<Norrizo.Ralvivia.TypedRuleSet.TypedNodeAction> enumerator)
      : base(typedRuleSet, enumerator)
    {}
    /// <summary>
    /// Projects each action to its InsertingUpdatingOutgoingNodeAction in enumeration order. The
    /// projections are gathered in a new UniqueLinkedList, which is wrapped as
    /// InsertingUpdatingOutgoingNodeActions.
    /// </summary>
    public Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
    {
      get
      {
        UniqueLinkedList<Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction> result
          = new UniqueLinkedList<Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction>();
        foreach (TypedNodeAction element in this)
        {
          result.Add(element.InsertingUpdatingOutgoingNodeAction);
        }
        return new Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeActions(typedRuleSet, result);
      }
    }
  } // TypedNodeActions

  /// <summary>
  /// Typed list of StorageMode with projections of Name and Description, a sort on each, and a
  /// setter that writes one Description to every element.
  /// </summary>
  public class StorageModes : Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetObjectList<StorageMode>
  {
    internal StorageModes(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                 , UniqueLinkedList<Norrizo.Ralvivia.TypedRuleSet.StorageMode> enumerator)
      : base(typedRuleSet, enumerator)
    {}
    internal StorageModes(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet
                 , List<Norrizo.Ralvivia.TypedRuleSet.StorageMode> enumerator)
      : base(typedRuleSet, enumerator)
    {}
    public Norrizo.Ralvivia.TypedRuleSet.Root Root
    {
      get
      {
        return typedRuleSet.Root;
      }
    }
    /// <summary>
    /// Returns a new list with one entry per element in enumeration order, so Names[i] belongs to
    /// the i-th storage mode. Descriptions follows the same rule.
    /// </summary>
    public System.Collections.Generic.List<System.String> Names
    {
      get
      {
        System.Collections.Generic.List<System.String> result
          = new System.Collections.Generic.List<System.String>();
        foreach (StorageMode element in this)
        {
          result.Add(element.Name);
        }
        return result;
      }
    }
    /// <summary>
    /// Sorts with String.Compare, which uses the current culture and places a null Name before any
    /// string. The base Sort result is cast with as to StorageModes.
    /// </summary>
    public Norrizo.Ralvivia.TypedRuleSet.StorageModes SortByName()
    {
      return Sort((StorageMode storageMode1, StorageMode storageMode2) =>
        String.Compare(storageMode1.Name, storageMode2.Name)) as Norrizo.Ralvivia.TypedRuleSet.StorageModes;
    }
    public System.Collections.Generic.List<System.String> Descriptions
    {
      get
      {
        System.Collections.Generic.List<System.String> result
          = new System.Collections.Generic.List<System.String>();
        foreach (StorageMode element in this)
        {
          result.Add(element.Description);
        }
        return result;
      }
    }
    /// <summary>
    /// Each element's Description setter runs inside the TypedRuleSetBuffer scope, and Send is
    /// called only after every element has been set. If a setter throws, Send is skipped and using
    /// still disposes the buffer. An empty list still creates the buffer and calls Send.
    /// </summary>
    public void SetDescriptionAcrossList(System.String value)
    {
      using (TypedRuleSetBuffer buffer
        = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (StorageMode element in this)
        {
          element.Description = value;
        }
        buffer.Send();
      }
    }
    /// <summary>
    /// Same comparison rules as SortByName, applied to Description, so null descriptions come
    /// first.
    /// </summary>
    public Norrizo.Ralvivia.TypedRuleSet.StorageModes SortByDescription()
    {
      return Sort((StorageMode storageMode1, StorageMode storageMode2) =>
        String.Compare(storageMode1.Description, storageMode2.Description)) as Norrizo.Ralvivia.TypedRuleSet.StorageModes;
    }
  } // StorageModes
}
