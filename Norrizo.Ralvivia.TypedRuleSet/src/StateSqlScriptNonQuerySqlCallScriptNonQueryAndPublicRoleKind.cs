/*
 * Wraps nodes of a typed rule-set graph in typed objects: State, SqlScriptNonQuery,
 * SqlCallScriptNonQuery and PublicRoleKind. Each type is built through a static New factory that
 * returns null for a null node, checks the node against its entry in typedRuleSet.Structure, and
 * throws ArgumentException on a mismatch. Scalar and reference properties read the wrapped
 * TreeNode's indexer by a Structure key, and write through the same indexer with
 * typedRuleSet.RoleNode as a second key. Collection properties walk Node.Children for one link
 * type, keep the children of the wanted node type and wrap them. Insert methods add a new typed
 * link child that carries one field value.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed view of a node that satisfies Structure.State; all data stays in the wrapped TreeNode,
  /// so the object holds no state of its own beyond the rule set and node.
  /// </summary>
  public class State : Attribute
  {

    /// <summary>
    /// Protected so outside code goes through New, which does the null and type checks before a
    /// wrapper exists.
    /// </summary>
    protected State(TypedRuleSet typedRuleSet, TreeNode stateTreeNode)
      : base(typedRuleSet, stateTreeNode)
    {
    }
    /// <summary>
    /// Three outcomes: a null node gives null, a State node gives a new wrapper, and a node of any
    /// other type throws instead of being wrapped under the wrong type.
    /// </summary>
    internal static State New(TypedRuleSet typedRuleSet, TreeNode stateTreeNode)
    {
      if (null == stateTreeNode)
      {
        return null;
      }
      if (stateTreeNode.Is(typedRuleSet.Structure.State))
      {
        return new State(typedRuleSet, stateTreeNode);
      }
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
    
    /// <summary>
    /// The getter passes the node referenced under Property__NodeEditor to StateEditor.New; the
    /// setter either clears that reference or stores the editor's underlying node.
    /// </summary>
    public StateEditor NodeStateEditor
    {
      get
      {
         TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.Property__NodeEditor];
         return StateEditor.New(this.typedRuleSet, treeNode);
      }
      set
      {
// The null branch is required because reading value.Node on a null value would throw
// NullReferenceException.
if(null == value)
{
this.TreeNode[this.typedRuleSet.Structure.Property__NodeEditor, this.typedRuleSet.RoleNode] = null;
}
else
{
this.TreeNode[this.typedRuleSet.Structure.Property__NodeEditor, this.typedRuleSet.RoleNode] = value.Node;
}
      }
    }
    
    /// <summary>
    /// The parent kind is wrapped through _InterfaceManager.KindNew rather than a Kind.New call.
    /// </summary>
    public Kind StateParentKind
    {
      get
      {
         TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.State__StateParentKind];
         return _InterfaceManager.KindNew(this.typedRuleSet, treeNode);
      }
      set
      {
if(null == value)
{
this.TreeNode[this.typedRuleSet.Structure.State__StateParentKind, this.typedRuleSet.RoleNode] = null;
}
else
{
this.TreeNode[this.typedRuleSet.Structure.State__StateParentKind, this.typedRuleSet.RoleNode] = value.Node;
}
      }
    }
    
    public System.String Version
    {
      get
      {
 // The indexer returns an object, so the getter casts it to String; a null stored value comes back
 // as null.
 return (System.String) this.TreeNode[this.typedRuleSet.Structure.State__Version];
      }
      set
      {
 // Writes pass RoleNode as the second index, as every setter in this class does.
 this.TreeNode[this.typedRuleSet.Structure.State__Version, this.typedRuleSet.RoleNode] = value;
      }
    }
    
    public System.String ReverseVersion
    {
      get
      {
 return (System.String) this.TreeNode[this.typedRuleSet.Structure.State__ReverseVersion];
      }
      set
      {
 this.TreeNode[this.typedRuleSet.Structure.State__ReverseVersion, this.typedRuleSet.RoleNode] = value;
      }
    }
    
    public System.Boolean DeleteCascade
    {
      get
      {
 // An unboxing cast: if the stored value is null or not a Boolean, this getter throws instead of
 // returning false.
 return (System.Boolean) this.TreeNode[this.typedRuleSet.Structure.State__DeleteCascade];
      }
      set
      {
 this.TreeNode[this.typedRuleSet.Structure.State__DeleteCascade, this.typedRuleSet.RoleNode] = value;
      }
    }
    
    public System.Boolean OneToOne
    {
      get
      {
 return (System.Boolean) this.TreeNode[this.typedRuleSet.Structure.State__OneToOne];
      }
      set
      {
 this.TreeNode[this.typedRuleSet.Structure.State__OneToOne, this.typedRuleSet.RoleNode] = value;
      }
    }
    
    public System.Boolean ConstrainedByInheritance
    {
      get
      {
 return (System.Boolean) this.TreeNode[this.typedRuleSet.Structure.State__ConstrainedByInheritance];
      }
      set
      {
 this.TreeNode[this.typedRuleSet.Structure.State__ConstrainedByInheritance, this.typedRuleSet.RoleNode] = value;
      }
    }
    
    public System.String ReverseName
    {
      get
      {
 return (System.String) this.TreeNode[this.typedRuleSet.Structure.State__ReverseName];
      }
      set
      {
 this.TreeNode[this.typedRuleSet.Structure.State__ReverseName, this.typedRuleSet.RoleNode] = value;
      }
    }
    
    public System.String ReverseGroupingNodeLabel
    {
      get
      {
 return (System.String) this.TreeNode[this.typedRuleSet.Structure.State__ReverseGroupingNodeLabel];
      }
      set
      {
 this.TreeNode[this.typedRuleSet.Structure.State__ReverseGroupingNodeLabel, this.typedRuleSet.RoleNode] = value;
      }
    }
    
    /// <summary>
    /// Finds the link child of type OneToOneAttributeEvaluator__Attribute whose other end is the
    /// given evaluator's node, and wraps it as an OnlyStateEvaluator.
    /// </summary>
    public OnlyStateEvaluator OnlyStateEvaluator(OnlyEvaluator onlyEvaluator)
    {
LinkNode linkNode = Node.Child(this.typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute, onlyEvaluator.Node);
  OnlyStateEvaluator result = global::Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(this.typedRuleSet, linkNode);
  return result;
    }
    
    /// <summary>
    /// Only-state and heap-state evaluators share the same link type and are told apart by the Is
    /// filter; with two only-evaluator links and one heap-evaluator link, this returns two items
    /// and HeapStateEvaluators returns one.
    /// </summary>
    public OnlyStateEvaluators OnlyStateEvaluators
    {
      get
      {
// The list is rebuilt on each get, so the returned collection reflects the children at the time of
// the call.
List<OnlyStateEvaluator> list = new List<OnlyStateEvaluator>();
foreach(LinkNode child in Node.Children(this.typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute)) 
{
if(child.Is(this.typedRuleSet.Structure.OnlyStateEvaluator))
{
list.Add(global::Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(this.typedRuleSet, child));

}
}
  return new OnlyStateEvaluators(this.typedRuleSet, list);
      }
    }
    
    /// <summary>
    /// Creates a link typed OnlyStateEvaluator under the attribute link type, with
    /// oneToOneEvaluator's node as its other end and StateParentNode set from the string argument.
    /// </summary>
    public OnlyStateEvaluator InsertOnlyStateEvaluator(OneToOneEvaluator oneToOneEvaluator, System.String stateParentNode)
    {
LinkNode linkNode = Node.InsertChild(
    this.typedRuleSet.Structure.OnlyStateEvaluator,
    this.typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute,
new Node[]
{
    oneToOneEvaluator.Node
},
    new FieldValue(this.TypedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode, stateParentNode)
);
return global::Norrizo.Ralvivia.TypedRuleSet.OnlyStateEvaluator.New(this.typedRuleSet, linkNode);
    }
    
    /// <summary>
    /// Same lookup as OnlyStateEvaluator, but the found link is wrapped as a HeapStateEvaluator.
    /// </summary>
    public HeapStateEvaluator HeapStateEvaluator(HeapEvaluator heapEvaluator)
    {
LinkNode linkNode = Node.Child(this.typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute, heapEvaluator.Node);
  HeapStateEvaluator result = global::Norrizo.Ralvivia.TypedRuleSet.HeapStateEvaluator.New(this.typedRuleSet, linkNode);
  return result;
    }
    
    /// <summary>
    /// Walks the same children as OnlyStateEvaluators and keeps only those of type
    /// HeapStateEvaluator.
    /// </summary>
    public HeapStateEvaluators HeapStateEvaluators
    {
      get
      {
List<HeapStateEvaluator> list = new List<HeapStateEvaluator>();
foreach(LinkNode child in Node.Children(this.typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute)) 
{
if(child.Is(this.typedRuleSet.Structure.HeapStateEvaluator))
{
list.Add(global::Norrizo.Ralvivia.TypedRuleSet.HeapStateEvaluator.New(this.typedRuleSet, child));

}
}
  return new HeapStateEvaluators(this.typedRuleSet, list);
      }
    }
    
    /// <summary>
    /// Identical to InsertOnlyStateEvaluator except for the node type of the new link; both use the
    /// OneToOneStateEvaluator__StateParentNode field key.
    /// </summary>
    public HeapStateEvaluator InsertHeapStateEvaluator(OneToOneEvaluator oneToOneEvaluator, System.String stateParentNode)
    {
LinkNode linkNode = Node.InsertChild(
    this.typedRuleSet.Structure.HeapStateEvaluator,
    this.typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute,
new Node[]
{
    oneToOneEvaluator.Node
},
    new FieldValue(this.TypedRuleSet.Structure.OneToOneStateEvaluator__StateParentNode, stateParentNode)
);
return global::Norrizo.Ralvivia.TypedRuleSet.HeapStateEvaluator.New(this.typedRuleSet, linkNode);
    }
    
    /// <summary>
    /// Looks up the PropertyColumn__Property link that joins this state to the given view.
    /// </summary>
    public StateColumn StateColumn(View view)
    {
LinkNode linkNode = Node.Child(this.typedRuleSet.Structure.PropertyColumn__Property, view.Node);
  StateColumn result = global::Norrizo.Ralvivia.TypedRuleSet.StateColumn.New(this.typedRuleSet, linkNode);
  return result;
    }
    
    /// <summary>
    /// Keeps only StateColumn links among the PropertyColumn__Property children.
    /// </summary>
    public StateColumns StateColumns
    {
      get
      {
List<StateColumn> list = new List<StateColumn>();
foreach(LinkNode child in Node.Children(this.typedRuleSet.Structure.PropertyColumn__Property)) 
{
if(child.Is(this.typedRuleSet.Structure.StateColumn))
{
list.Add(global::Norrizo.Ralvivia.TypedRuleSet.StateColumn.New(this.typedRuleSet, child));

}
}
  return new StateColumns(this.typedRuleSet, list);
      }
    }
    
    /// <summary>
    /// Looks up the PropertyEvaluator__Property link that joins this state to the given action
    /// node.
    /// </summary>
    public StateEvaluator StateEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
    {
LinkNode linkNode = Node.Child(this.typedRuleSet.Structure.PropertyEvaluator__Property, insertingUpdatingOutgoingNodeAction.Node);
  StateEvaluator result = global::Norrizo.Ralvivia.TypedRuleSet.StateEvaluator.New(this.typedRuleSet, linkNode);
  return result;
    }
    
    /// <summary>
    /// Keeps only StateEvaluator links among the PropertyEvaluator__Property children.
    /// </summary>
    public StateEvaluators StateEvaluators
    {
      get
      {
List<StateEvaluator> list = new List<StateEvaluator>();
foreach(LinkNode child in Node.Children(this.typedRuleSet.Structure.PropertyEvaluator__Property)) 
{
if(child.Is(this.typedRuleSet.Structure.StateEvaluator))
{
list.Add(global::Norrizo.Ralvivia.TypedRuleSet.StateEvaluator.New(this.typedRuleSet, child));

}
}
  return new StateEvaluators(this.typedRuleSet, list);
      }
    }
    
    /// <summary>
    /// The new link stores the parent value under StateEvaluator__StateParentNode, a different key
    /// from the one the one-to-one insert methods use.
    /// </summary>
    public StateEvaluator InsertStateEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction, System.String stateParentNode)
    {
LinkNode linkNode = Node.InsertChild(
    this.typedRuleSet.Structure.StateEvaluator,
    this.typedRuleSet.Structure.PropertyEvaluator__Property,
new Node[]
{
    insertingUpdatingOutgoingNodeAction.Node
},
    new FieldValue(this.TypedRuleSet.Structure.StateEvaluator__StateParentNode, stateParentNode)
);
return global::Norrizo.Ralvivia.TypedRuleSet.StateEvaluator.New(this.typedRuleSet, linkNode);
    }
    
    /// <summary>
    /// Unlike the other collection properties, this one applies no type filter; every
    /// StateEdge__State child is converted.
    /// </summary>
    public StateEdges StateEdges
    {
      get
      {
return new StateEdges(this.typedRuleSet, StateEdges_Convert(Node.Children(this.typedRuleSet.Structure.StateEdge__State)));
      }
    }
    /// <summary>
    /// Each child is cast to OnlyNode before _InterfaceManager.TypedEdgeNew, and the result is cast
    /// to StateEdge; either cast throws InvalidCastException if a child or its wrapper has another
    /// type.
    /// </summary>
    private List<StateEdge> StateEdges_Convert(IEnumerable<Node> kindNodes)
    {
      List<StateEdge> edges = new List<StateEdge>();
      foreach (Node kindNode in kindNodes)
      {
        edges.Add((StateEdge)_InterfaceManager.TypedEdgeNew(this.typedRuleSet, (OnlyNode)kindNode));
      }
      return edges;
    }
  }
  
  /// <summary>
  /// Typed view of a node that satisfies Structure.SqlScriptNonQuery, built on SqlScript.
  /// </summary>
  public class SqlScriptNonQuery : SqlScript
  {

    protected SqlScriptNonQuery(TypedRuleSet typedRuleSet, TreeNode sqlScriptNonQueryTreeNode)
      : base(typedRuleSet, sqlScriptNonQueryTreeNode)
    {
    }
    /// <summary>
    /// Same contract as State.New: null in gives null out, and a node of another type throws.
    /// </summary>
    internal static SqlScriptNonQuery New(TypedRuleSet typedRuleSet, TreeNode sqlScriptNonQueryTreeNode)
    {
      if (null == sqlScriptNonQueryTreeNode)
      {
        return null;
      }
      if (sqlScriptNonQueryTreeNode.Is(typedRuleSet.Structure.SqlScriptNonQuery))
      {
        return new SqlScriptNonQuery(typedRuleSet, sqlScriptNonQueryTreeNode);
      }
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
    
    /// <summary>
    /// Reads the single SqlFunctionNonQuery child node and wraps it through
    /// SqlFunctionNonQuery.New.
    /// </summary>
    public SqlFunctionNonQuery SqlFunctionNonQuery
    {
      get
      {
HeapNode heapNode = Node.Child(this.typedRuleSet.Structure.SqlFunctionNonQuery);
SqlFunctionNonQuery result = SqlFunctionNonQuery.New(this.typedRuleSet, heapNode);
  return result;
      }
    }
    
    /// <summary>
    /// Looks up the SqlFunctionInfo__SqlFunction link whose other end is the given service info's
    /// node.
    /// </summary>
    public SqlScriptNonQueryInfo SqlScriptNonQueryInfo(SqlServiceInfo sqlServiceInfo)
    {
LinkNode linkNode = Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlFunction, sqlServiceInfo.Node);
  SqlScriptNonQueryInfo result = global::Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQueryInfo.New(this.typedRuleSet, linkNode);
  return result;
    }
    
    /// <summary>
    /// Keeps only SqlScriptNonQueryInfo links among the SqlFunctionInfo__SqlFunction children,
    /// rebuilt on each get.
    /// </summary>
    public SqlScriptNonQueryInfos SqlScriptNonQueryInfos
    {
      get
      {
List<SqlScriptNonQueryInfo> list = new List<SqlScriptNonQueryInfo>();
foreach(LinkNode child in Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlFunction)) 
{
if(child.Is(this.typedRuleSet.Structure.SqlScriptNonQueryInfo))
{
list.Add(global::Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQueryInfo.New(this.typedRuleSet, child));

}
}
  return new SqlScriptNonQueryInfos(this.typedRuleSet, list);
      }
    }
  }
  
  /// <summary>
  /// Typed view of a call node whose called function is a SqlScriptNonQuery.
  /// </summary>
  public class SqlCallScriptNonQuery : SqlCallScript
  {

    protected SqlCallScriptNonQuery(TypedRuleSet typedRuleSet, TreeNode sqlCallScriptNonQueryTreeNode)
      : base(typedRuleSet, sqlCallScriptNonQueryTreeNode)
    {
    }
    internal static SqlCallScriptNonQuery New(TypedRuleSet typedRuleSet, TreeNode sqlCallScriptNonQueryTreeNode)
    {
      if (null == sqlCallScriptNonQueryTreeNode)
      {
        return null;
      }
      if (sqlCallScriptNonQueryTreeNode.Is(typedRuleSet.Structure.SqlCallScriptNonQuery))
      {
        return new SqlCallScriptNonQuery(typedRuleSet, sqlCallScriptNonQueryTreeNode);
      }
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
    
    /// <summary>
    /// The getter wraps the node referenced under ExternalCall__ExternalFunction; an empty
    /// reference yields null, and a referenced node that is not a SqlScriptNonQuery makes New throw
    /// ArgumentException.
    /// </summary>
    public SqlScriptNonQuery SqlScriptNonQuery
    {
      get
      {
         TreeNode treeNode = this.TreeNode[this.typedRuleSet.Structure.ExternalCall__ExternalFunction];
         return global::Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQuery.New(this.typedRuleSet, treeNode);
      }
      set
      {
// The null check keeps a cleared reference from reaching value.Node.
if(null == value)
{
this.TreeNode[this.typedRuleSet.Structure.ExternalCall__ExternalFunction, this.typedRuleSet.RoleNode] = null;
}
else
{
this.TreeNode[this.typedRuleSet.Structure.ExternalCall__ExternalFunction, this.typedRuleSet.RoleNode] = value.Node;
}
      }
    }
  }

  /// <summary>
  /// Unlike the other types here, this one wraps a LinkNode rather than a TreeNode.
  /// </summary>
  public class PublicRoleKind : __TypedRuleSetObject
  {

    /// <summary>
    /// The cast holds because the only constructor accepts a LinkNode, so the wrapped Node is
    /// always one.
    /// </summary>
    public LinkNode LinkNode
    {
      get
      {
        return (LinkNode)Node;
      }
    }
    protected PublicRoleKind(TypedRuleSet typedRuleSet, LinkNode publicRoleKindLinkNode)
      : base(typedRuleSet, publicRoleKindLinkNode)
    {
    }
    /// <summary>
    /// Same contract as the other factories, checked against Structure.PublicRoleKind.
    /// </summary>
    internal static PublicRoleKind New(TypedRuleSet typedRuleSet, LinkNode publicRoleKindLinkNode)
    {
      if (null == publicRoleKindLinkNode)
      {
        return null;
      }
      if (publicRoleKindLinkNode.Is(typedRuleSet.Structure.PublicRoleKind))
      {
        return new PublicRoleKind(typedRuleSet, publicRoleKindLinkNode);
      }
      throw new ArgumentException("Unexpected type of LinkNode.");
    }
    
    /// <summary>
    /// Returns the rule set's root, so all objects of one rule set report the same Root.
    /// </summary>
    public Root Root
    {
      get
      {
 return this.typedRuleSet.Root;
      }
    }
    
    /// <summary>
    /// Read-only: the kind is taken from the link's key node under PublicRoleKind__Kind and wrapped
    /// through _InterfaceManager.KindNew.
    /// </summary>
    public Kind Kind
    {
      get
      {
         TreeNode treeNode = LinkNode.KeyNode(this.typedRuleSet.Structure.PublicRoleKind__Kind);
         Kind result = _InterfaceManager.KindNew(this.typedRuleSet, treeNode);
         return result;
      }
    }
  }
}
