/*
 * Wraps a link node of the LinkView type, exposing its way-vertex and kind keys and its
 * KeyParentNodeColumn children. LinkWayVertex, LinkVertex and Vertex all read the same
 * View__WayVertex key and differ only in the type they cast the result to. Child columns are
 * reached through the KeyParentNodeColumn__LinkView key: one per KeyKind, all of them at once, or
 * a new one from InsertKeyParentNodeColumn.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class LinkView: View
  {

    protected LinkView(TypedRuleSet typedRuleSet, LinkNode linkViewLinkNode): base(typedRuleSet, linkViewLinkNode) {}

    /// <summary>
    /// A null node gives null, and a link node of another type throws ArgumentException.
    /// </summary>
    internal static LinkView New(TypedRuleSet typedRuleSet, LinkNode linkViewLinkNode)
    {
      if (linkViewLinkNode == null) return null;
      if (linkViewLinkNode.Is(typedRuleSet.Structure.LinkView)) return new LinkView(typedRuleSet, linkViewLinkNode);
      throw new ArgumentException("Unexpected type of LinkNode.");
    }

    public LinkWayVertex LinkWayVertex
    {
      get
      {
        var treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
        var vertex = _InterfaceManager.VertexNew(typedRuleSet, treeNode);
        // The cast throws if the vertex stored under View__WayVertex wraps to something other than
        // a LinkWayVertex.
        return (LinkWayVertex)vertex;
      }
    }

    public LinkVertex LinkVertex
    {
      get
      {
        var treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
        var vertex = _InterfaceManager.VertexNew(typedRuleSet, treeNode);
        return (LinkVertex)vertex;
      }
    }

    /// <summary>
    /// Returns the same vertex without a cast, for callers that don't need the link-specific type.
    /// </summary>
    public Vertex Vertex
    {
      get
      {
        var treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
        var vertex = _InterfaceManager.VertexNew(typedRuleSet, treeNode);
        return vertex;
      }
    }

    public LinkKind LinkKind
    {
      get
      {
        var treeNode = LinkNode.KeyNode(typedRuleSet.Structure.View__Kind);
        var kind = _InterfaceManager.KindNew(typedRuleSet, treeNode);
        // KindNew chooses the wrapper, and the cast throws if it is not a LinkKind.
        return (LinkKind)kind;
      }
    }

    /// <summary>
    /// Looks up the child by both the LinkView key and the given KeyKind's node. keyKind must be
    /// non-null because its Node is read.
    /// </summary>
    public KeyParentNodeColumn KeyParentNodeColumn(KeyKind keyKind)
    {
      var linkNode = Node.Child(typedRuleSet.Structure.KeyParentNodeColumn__LinkView, keyKind.Node);
      var keyParentNodeColumn = Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New(typedRuleSet, linkNode);
      return keyParentNodeColumn;
    }

    public KeyParentNodeColumns KeyParentNodeColumns
    {
      get
      {
        var keyParentNodeColumns = new List<KeyParentNodeColumn>();
        // Because foreach names LinkNode explicitly, each child is cast, and a child that is not a
        // LinkNode throws InvalidCastException.
        foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.KeyParentNodeColumn__LinkView))
        {
          keyParentNodeColumns.Add(Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New(typedRuleSet, linkNode));
        }
        return new KeyParentNodeColumns(typedRuleSet, keyParentNodeColumns);
      }
    }

    public KeyParentNodeColumn InsertKeyParentNodeColumn(KeyKind keyKind)
    {
      // The new child gets the KeyParentNodeColumn type, with this view and keyKind's node as its
      // key values.
      LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.KeyParentNodeColumn, typedRuleSet.Structure.KeyParentNodeColumn__LinkView, keyKind.Node);
      return Norrizo.Ralvivia.TypedRuleSet.KeyParentNodeColumn.New(typedRuleSet, linkNode);
    }
  }

}
