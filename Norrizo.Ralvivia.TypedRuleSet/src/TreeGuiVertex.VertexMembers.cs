using System.Collections.Generic;
using System.IO;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public partial class TreeGuiVertex : __TypedRuleSetObject, TreeVertex
  {
    #region Key of Vertex
    /// <summary>
    /// Get or set the path key of this vertex.
    /// </summary>
    public string Path
    {
      get
      {
        // The path is the node's key, so it is expected to be unique among vertices of the same
        // kind.
        return (string) TreeNode.Key;
      }
      set
      {
        // Renaming goes through UpdateKey, not a field write, so the store handles the change as a
        // key change.
        TreeNode.UpdateKey(value);
      }
    }

    /// <summary>
    /// Get this node's Kind.
    /// </summary>
    public Kind Kind
    {
      get
      {
        // Kind comes from the parent tree node, as with TreeKind and MonoParentKind.
        TreeNode treeNode = TreeNode.ParentTreeNode;
        Kind kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
        return kind;
      }
    }
    #endregion

    #region Non expression field of Vertex
    /// <summary>
    /// Whether this vertex is read-only.
    /// </summary>
    public bool? VertexIsReadonly
    {
      get
      {
        // Nullable, unlike the other flags: null means the read-only state is unset.
        return (bool?) TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Vertex__VertexIsReadonly, typedRuleSet.RoleNode] = value;
      }
    }

    /// <summary>
    /// Click the RemoveChildrenWays trigger of this vertex.
    /// </summary>
    public void RemoveChildrenWaysClick(params string[] parameters)
    {
      TreeNode.Click(typedRuleSet.Structure.Vertex__RemoveChildrenWays, parameters, typedRuleSet.RoleNode);
    }

    /// <summary>
    /// Click the CreateWaysToRoot trigger of this vertex.
    /// </summary>
    public void CreateWaysToRootClick(params string[] parameters)
    {
      TreeNode.Click(typedRuleSet.Structure.Vertex__CreateWaysToRoot, parameters, typedRuleSet.RoleNode);
    }

    /// <summary>
    /// Whether the label is used in the tree view.
    /// </summary>
    public bool UseLabelInTreeView
    {
      get
      {
        // Unboxing to bool throws if the field is null.
        return (bool) TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Vertex__UseLabelInTreeView, typedRuleSet.RoleNode] = value;
      }
    }

    /// <summary>
    /// Whether the icon is used in the tree view.
    /// </summary>
    public bool UseIconInTreeView
    {
      get
      {
        return (bool) TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Vertex__UseIconInTreeView, typedRuleSet.RoleNode] = value;
      }
    }
    #endregion

    #region Property evaluator references of Vertex
    /// <summary>
    /// Whether this vertex is a start vertex.
    /// </summary>
    public bool IsStartVertex
    {
      get
      {
        bool? resultAsNullable;
        // The evaluation runs inside a read transaction so the store is read consistently during
        // the expression.
        using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultAsNullable = 
            typedRuleSet.Global.Vertex.IsStartVertexExpression.Evaluate(Node, readableUsableTransaction);
        }
        // The expression's type allows null, but this property does not; a null result is reported
        // as an application error instead of being read as false.
        if (resultAsNullable.HasValue)
        {
          return resultAsNullable.Value;
        }
        else
        {
          throw new ApplicationErrorException("Evaluation of bool IsStartVertex should not return null");
        }
      }
    }

    /// <summary>
    /// The neighborhood vertices of this vertex.
    /// </summary>
    public Vertices NeighborhoodVertices
    {
      get
      {
        List<Vertex> listAsVariable = new List<Vertex>();
        IEnumerable<Node> listAsNodes;
        // The node list is taken inside the transaction and wrapped after it closes; the wrapping
        // only reads the returned nodes, not the store.
        using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          listAsNodes = 
            typedRuleSet.Global.Vertex.NeighborhoodVerticesExpression.Evaluate
            (Node, readableUsableTransaction);
        }
        foreach (Node listItemAsNode in listAsNodes)
        {
          listAsVariable.Add(_InterfaceManager.VertexNew(TypedRuleSet, (TreeNode) listItemAsNode));
        }
        return new Vertices(this.TypedRuleSet, listAsVariable);
      }
    }

    /// <summary>
    /// The vertices in the subtree of this vertex.
    /// </summary>
    public Vertices SubTreeVertices
    {
      get
      {
        List<Vertex> listAsVariable = new List<Vertex>();
        IEnumerable<Node> listAsNodes;
        using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          listAsNodes = 
            typedRuleSet.Global.Vertex.SubTreeVerticesExpression.Evaluate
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

    #region Mono child edges of Vertex
    public GuiWayBuilder GuiWayBuilder
    {
      get
      {
        // The cast assumes the single child of this kind is an OnlyNode.
        OnlyNode childNode = 
          (OnlyNode) Node.Child(typedRuleSet.Structure.GuiWayBuilder);
        // Returns null when there is no such child, since New maps a null node to null.
        return GuiWayBuilder.New(typedRuleSet, childNode);
      }
    }

    public GuiWayBuilder InsertGuiWayBuilder()
    {
      // Whether a second insert is allowed is left to the store.
      OnlyNode result = 
        Node.InsertChild(typedRuleSet.Structure.GuiWayBuilder);
      return GuiWayBuilder.New(typedRuleSet, result);
    }
    #endregion

    #region Multi child edges of Vertex
    /// <summary>
    /// Return edge to this vertex's specified next vertex.
    /// </summary>
    public Edge NextEdge(Vertex nextVertex)
    {
      // Finds the outgoing edge by its key: edges are children of their previous vertex keyed by
      // the next vertex, so the child lookup uses nextVertex's node.
      LinkNode id = Node.Child(typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node);
      // Yields null when no such edge exists, because Edge.New maps a null node to null.
      Edge result = Edge.New(typedRuleSet, id);
      return result;
    }
    
    /// <summary>
    /// Return all edges to this vertex's next vertices.
    /// </summary>
    public Edges NextEdges
    {
      get
      {
        List<Edge> result = new List<Edge>();
        foreach (LinkNode edgeNode in Node.Children(typedRuleSet.Structure.Edge__PreviousVertex))
        {
          result.Add(Edge.New(typedRuleSet, edgeNode));
        }
        return new Edges(typedRuleSet, result);
      }
    }

    /// <summary>
    /// Create an edge to this vertex's specified next vertex.
    /// </summary>
    public Edge InsertNextEdge(Vertex nextVertex, string version)
    {
      // The new edge hangs under this vertex with nextVertex as the key, and its Version field is
      // set in the same insert.
      LinkNode result = Node.InsertChild(typedRuleSet.Structure.Edge, typedRuleSet.Structure.Edge__PreviousVertex, nextVertex.Node, 
        new FieldValue(typedRuleSet.Structure.Edge__Version, version));
      return Edge.New(typedRuleSet, result);
    }

    /// <summary>
    /// Return edge to this vertex's specified previous vertex.
    /// </summary>
    public Edge PreviousEdge(Vertex previousVertex)
    {
      // The incoming edge is looked up by the reverse key, with previousVertex's node under
      // Edge__NextVertex.
      LinkNode id = Node.Child(typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node);
      Edge result = Edge.New(typedRuleSet, id);
      return result;
    }
    
    /// <summary>
    /// Return all edges to this vertex's previous vertices.
    /// </summary>
    public Edges PreviousEdges
    {
      get
      {
        List<Edge> result = new List<Edge>();
        foreach (LinkNode edgeNode in Node.Children(typedRuleSet.Structure.Edge__NextVertex))
        {
          result.Add(Edge.New(typedRuleSet, edgeNode));
        }
        return new Edges(typedRuleSet, result);
      }
    }

    /// <summary>
    /// Create an edge to this vertex's specified previous vertex.
    /// </summary>
    public Edge InsertPreviousEdge(Vertex previousVertex, string version)
    {
      // Mirror of InsertNextEdge: the edge is stored under this vertex keyed by the previous
      // vertex.
      LinkNode result = Node.InsertChild(typedRuleSet.Structure.Edge, typedRuleSet.Structure.Edge__NextVertex, previousVertex.Node, 
        new FieldValue(typedRuleSet.Structure.Edge__Version, version));
      return Edge.New(typedRuleSet, result);
    }
    #endregion

    #region Property evaluator references of Vertex
    /// <summary>
    /// The kind evaluated as the starting point of this vertex.
    /// </summary>
    public Kind StartingPointKind
    {
      get
      {
        TreeNode resultAsNode;
        using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          // The cast throws if the expression yields a node that is not a TreeNode; a null result
          // is passed to KindNew as is.
          resultAsNode = 
            (TreeNode) typedRuleSet.Global.Vertex.StartingPointKindExpression.Evaluate(
            Node, readableUsableTransaction);
        }
        return _InterfaceManager.KindNew(this.TypedRuleSet, resultAsNode);
      }
    }
    #endregion
  }
}
