/*
 * Typed wrapper for a tree GUI vertex node, giving its kinds, GUI fields and trigger, the way
 * vertex it references, and its one-to-one neighbours. New is the entry point: it returns null for
 * a null node, wraps a node of the TreeGuiVertex type and throws ArgumentException for anything
 * else. Field and reference setters write under the rule set's role node. The vertex lists come
 * from evaluating global GuiVertex expressions against this node inside a read transaction and
 * then wrapping each resulting node.
 */
using System;
using System.Collections.Generic;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public partial class TreeGuiVertex : __TypedRuleSetObject, TreeVertex, MonoParentGuiVertex, GuiVertex, MonoParentVertex, Vertex
  {
    // Constructors
    protected TreeGuiVertex(TypedRuleSet typedRuleSet, TreeNode treeGuiVertexTreeNode) : base(typedRuleSet, treeGuiVertexTreeNode)
    {
      this.TreeNode = treeGuiVertexTreeNode;
    }

    internal static TreeGuiVertex New(TypedRuleSet typedRuleSet, TreeNode treeGuiVertexTreeNode)
    {
      if (treeGuiVertexTreeNode == null)
      {
        return null;
      }
      else if (treeGuiVertexTreeNode.Is(typedRuleSet.Structure.TreeGuiVertex))
      {
        return new TreeGuiVertex(typedRuleSet, treeGuiVertexTreeNode);
      }
      else
      {
        throw new ArgumentException("Unexpected type of TreeNode.");
      }
    }

    /// <summary>
    /// Set once in the constructor to the same node given to the base class. Holding it as TreeNode
    /// lets the field, kind, Path and trigger members read it without casting Node.
    /// </summary>
    readonly internal TreeNode TreeNode;


    #region Kind
    /// <summary>
    /// Get this node's TreeKind.
    /// </summary>
    public TreeKind TreeKind
    {
      // A vertex's kind is its parent tree node; the cast to TreeKind throws InvalidCastException
      // if that kind does not implement TreeKind.
      get
      {
        TreeNode treeNode = TreeNode.ParentTreeNode;
        Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
        return (TreeKind) kind;
      }
    }

    /// <summary>
    /// Get this node's MonoParentKind.
    /// </summary>
    public MonoParentKind MonoParentKind
    {
      // Same parent lookup as TreeKind, cast to MonoParentKind instead.
      get
      {
        TreeNode treeNode = TreeNode.ParentTreeNode;
        Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
        return (MonoParentKind) kind;
      }
    }
    #endregion

    #region Non expression field of GuiVertex
    /// <summary>
    /// Whether the vertex's next reference edges are followed.
    /// </summary>
    public bool FollowNextReferenceEdges
    {
      get
      {
        return (bool) TreeNode[typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.GuiVertex__FollowNextReferenceEdges, typedRuleSet.RoleNode] = value;
      }
    }




    #region DuplicateNextReferenceEdges
    /// <summary>
    /// Click the DuplicateNextReferenceEdges trigger of this vertex.
    /// </summary>
    public void DuplicateNextReferenceEdgesClick(params string[] parameters)
    {
      // Fires the trigger with the caller's parameters under the rule set's role node.
      TreeNode.Click(typedRuleSet.Structure.GuiVertex__DuplicateNextReferenceEdges, parameters, typedRuleSet.RoleNode);
    }




    #endregion
    #endregion

    #region State property of GuiVertex
    /// <summary>
    /// Get or set the way vertex referenced by this vertex.
    /// </summary>
    public WayVertex ReferencedWayVertex
    {
      get
      {
        // The field holds the referenced vertex node, or null once cleared; the wrapper built by
        // VertexNew is then cast to WayVertex.
        TreeNode treeNode = 
          (TreeNode) TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex];
        return (WayVertex) _InterfaceManager.VertexNew(typedRuleSet, treeNode);
      }
      set
      {
        // Null clears the reference; otherwise the vertex's underlying node is stored, cast to
        // TreeNode.
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, 
            typedRuleSet.RoleNode] = 
            null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, 
            typedRuleSet.RoleNode] = 
            (TreeNode) value.Node;
        }
      }
    }
    #endregion

    #region Property evaluator references of GuiVertex
    /// <summary>
    /// The vertices that have a previous one-to-one reference with this vertex.
    /// </summary>
    public Vertices PreviousOneToOneVertices
    {
      get
      {
        List<Vertex> listAsVariable = new List<Vertex>();
        IEnumerable<Node> listAsNodes;
        // The expression is evaluated inside a read transaction that is disposed before the nodes
        // are wrapped. Each result node must be a TreeNode, or the cast in the loop throws.
        using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          listAsNodes = 
            typedRuleSet.Global.GuiVertex.PreviousOneToOneVerticesExpression.Evaluate
            (Node, readableUsableTransaction);
        }
        foreach (Node listItemAsNode in listAsNodes)
        {
          listAsVariable.Add(_InterfaceManager.VertexNew(TypedRuleSet, (TreeNode) listItemAsNode));
        }
        // A new list and Vertices collection are built on each read, so callers get no shared
        // state between reads.
        return new Vertices(this.TypedRuleSet, listAsVariable);
      }
    }

    /// <summary>
    /// The vertices that this vertex has a next one-to-one reference to.
    /// </summary>
    public Vertices NextOneToOneVertices
    {
      get
      {
        List<Vertex> listAsVariable = new List<Vertex>();
        IEnumerable<Node> listAsNodes;
        using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          // Same steps as PreviousOneToOneVertices, using the NextOneToOneVertices expression.
          listAsNodes = 
            typedRuleSet.Global.GuiVertex.NextOneToOneVerticesExpression.Evaluate
            (Node, readableUsableTransaction);
        }
        foreach (Node listItemAsNode in listAsNodes)
        {
          listAsVariable.Add(_InterfaceManager.VertexNew(TypedRuleSet, (TreeNode) listItemAsNode));
        }
        return new Vertices(this.TypedRuleSet, listAsVariable);
      }
    }
    #endregion
  }
}
