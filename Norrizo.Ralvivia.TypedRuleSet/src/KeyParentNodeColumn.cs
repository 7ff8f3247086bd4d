/*
 * Wraps a link node of the KeyParentNodeColumn type and exposes its keys, attributes and child
 * column as typed properties. The LinkView and KeyKind keys are read-only: they are found with
 * KeyNode and wrapped by their types' New factories. Attribute properties read and write through
 * the LinkNode indexer, and every write passes the rule set's RoleNode. Reference attributes store
 * the target's Node, or null, and are wrapped again on each read, so a getter returns a new
 * wrapper each time rather than a cached one.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class KeyParentNodeColumn: __TypedRuleSetObject
  {
    /// <summary>
    /// The downcast holds because the only constructor takes a LinkNode and hands it to the base as
    /// Node.
    /// </summary>
    public LinkNode LinkNode { get { return (LinkNode)Node; } }

    protected KeyParentNodeColumn(TypedRuleSet typedRuleSet, LinkNode keyParentNodeColumnLinkNode): base(typedRuleSet, keyParentNodeColumnLinkNode) { }
    /// <summary>
    /// A null node gives null, and a link node of another type throws ArgumentException.
    /// </summary>
    internal static KeyParentNodeColumn New(TypedRuleSet typedRuleSet, LinkNode keyParentNodeColumnLinkNode)
    {
      if (keyParentNodeColumnLinkNode == null) return null;
      if (keyParentNodeColumnLinkNode.Is(typedRuleSet.Structure.KeyParentNodeColumn)) return new KeyParentNodeColumn(typedRuleSet, keyParentNodeColumnLinkNode);
      throw new ArgumentException("Unexpected type of LinkNode.");
    }

    public LinkView LinkView
    {
      get
      {
        // The LinkView this column belongs to is one of this node's keys, not a writable
        // attribute. LinkView.New throws if the key node is not of the LinkView type.
        var linkNode = LinkNode.KeyNode(typedRuleSet.Structure.KeyParentNodeColumn__LinkView);
        return LinkView.New(typedRuleSet, linkNode);
      }
    }

    public KeyKind KeyKind
    {
      get
      {
        TreeNode treeNode = LinkNode.KeyNode(typedRuleSet.Structure.KeyParentNodeColumn__KeyKind);
        return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, treeNode);
      }
    }

	public WayVertex WrappingWayVertex
	{
	  get
	  {
		TreeNode treeNode = LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex];
        // VertexNew chooses the wrapper type for the stored node, and the cast throws if that
        // wrapper is not a WayVertex.
        return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
	  }
	  set
	  {
		// A null value clears the attribute. Otherwise the vertex's underlying Node is stored, not
		// the wrapper object.
		if (value == null) LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex, typedRuleSet.RoleNode] = null;
		else LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex, typedRuleSet.RoleNode] = value.Node;
	  }
	}

	public String AlternativeNodeLabel
	{
	  get { return LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel]; }
	  set { LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel, typedRuleSet.RoleNode] = value; }
	}

	public String DefaultValue
	{
	  get { return LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__DefaultValue]; }
	  set { LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__DefaultValue, typedRuleSet.RoleNode] = value; }
	}

	public Boolean TextFilteringEnabled
	{
	  get { return LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__TextFilteringEnabled]; }
	  set { LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__TextFilteringEnabled, typedRuleSet.RoleNode] = value; }
	}

	public String FilteringCondition
	{
	  get { return LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__FilteringCondition]; }
	  set { LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__FilteringCondition, typedRuleSet.RoleNode] = value; }
	}

	public String SelectableNodes
	{
	  get { return LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__SelectableNodes]; }
	  set { LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__SelectableNodes, typedRuleSet.RoleNode] = value; }
	}

	public ComboBoxBehavior ComboBoxBehavior
	{
	  get
	  {
		TreeNode treeNode = LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior];
	    // ComboBoxBehavior.New rebuilds the wrapper from the stored node on every read.
	    return ComboBoxBehavior.New(typedRuleSet, treeNode);
	  }
	  set
	  {
		// Same rule as WrappingWayVertex: null clears the reference, anything else stores
		// value.Node.
		if (value == (ComboBoxBehavior)null) LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior, typedRuleSet.RoleNode] = null;
		else LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior, typedRuleSet.RoleNode] = value.Node;
	  }
	}

	public Boolean ShowIconInDataGrid
	{
	  get { return LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__ShowIconInDataGrid]; }
	  set { LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__ShowIconInDataGrid, typedRuleSet.RoleNode] = value; }
	}

	public DataTypeGetter SortByDataTypeGetter
	{
	  get
	  {
		TreeNode treeNode = LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter];
		// DataTypeGetter.New wraps the stored node again on every read.
		return DataTypeGetter.New(typedRuleSet, treeNode);
	  }
	  set
	  {
		if (value == null) LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter, typedRuleSet.RoleNode] = null;
		else LinkNode[typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter, typedRuleSet.RoleNode] = value.Node;
	  }
	}
	
    public Column Column
	{
	  get
	  {
		// The column is found as this node's child of the Column type, read as a HeapNode and
		// wrapped by Column.New.
		HeapNode heapNode = Node.Child(typedRuleSet.Structure.Column);
	    return Norrizo.Ralvivia.TypedRuleSet.Column.New(typedRuleSet, heapNode);
	  }
	}
  }
}
