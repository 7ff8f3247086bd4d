/*
 * Presents the settings stored on one OnlyNode as typed properties of a forward link edge.
 * Instances come from New, which checks the node's kind. Each getter indexes the node by a key
 * from typedRuleSet.Structure. Each setter writes that same key together with
 * typedRuleSet.RoleNode. Node-valued settings such as KeyKind and AlternativeGroupingNodeIcon are
 * wrapped when read and stored as the wrapper's Node when written, and a null value clears the
 * entry. The owning Edge is found through the node's parent link node rather than through a stored
 * reference.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ForwardLinkEdge:__TypedRuleSetObject, LinkEdge, ForwardEdge, TypedEdge
  {
    /// <summary>
    /// This is the same node that is passed to the base constructor, kept here with its OnlyNode
    /// type so every property below can index it by structure key. It is assigned once in the
    /// constructor.
    /// </summary>
    internal readonly OnlyNode OnlyNode;
    protected ForwardLinkEdge(TypedRuleSet typedRuleSet,
                              OnlyNode forwardLinkEdgeOnlyNode)
      : base (typedRuleSet, forwardLinkEdgeOnlyNode)
    {
      OnlyNode = forwardLinkEdgeOnlyNode;
    }
    #region InterfaceManager
    /// <summary>
    /// A null node gives null, a node of the ForwardLinkEdge kind is wrapped, and any other node
    /// throws ArgumentException, so callers must allow for a null result.
    /// </summary>
    internal static ForwardLinkEdge New(TypedRuleSet typedRuleSet,
                                        OnlyNode forwardLinkEdgeOnlyNode)
    {
      if( forwardLinkEdgeOnlyNode == null )
      {
        return null;
      }
      else
      {
        if( forwardLinkEdgeOnlyNode.Is(typedRuleSet.Structure.ForwardLinkEdge) )
        {
          return new ForwardLinkEdge(typedRuleSet, forwardLinkEdgeOnlyNode);
        }
        throw new System.ArgumentException("Unexpected type of OnlyNode.");
      }
    }
    #endregion
    public bool DataGridShowAutoFilterRow
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ForwardLinkEdge__DataGridShowAutoFilterRow];
      }
      set
      {
        // Writes pass RoleNode as a second index argument, while the getter indexes with the key
        // alone. Every setter in this class follows this pattern.
        OnlyNode[typedRuleSet.Structure.ForwardLinkEdge__DataGridShowAutoFilterRow, typedRuleSet.RoleNode] = value;
      }
    }
    public KeyKind KeyKind
    {
      get
      {
        TreeNode keyKindTreeNode = OnlyNode[typedRuleSet.Structure.LinkEdge__KeyKind];
        return Norrizo.Ralvivia.TypedRuleSet.KeyKind.New(typedRuleSet, keyKindTreeNode);
      }
      set
      {
        // The null case is handled separately because reading value.Node on a null KeyKind would
        // throw a NullReferenceException; instead the entry is set to null.
        if(value==null)
        {
          OnlyNode[typedRuleSet.Structure.LinkEdge__KeyKind, typedRuleSet.RoleNode] = null;
        }
        else
        {
          OnlyNode[typedRuleSet.Structure.LinkEdge__KeyKind, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    public Edge Edge
    {
      get
      {
        // The edge is reached by going up from this OnlyNode to its parent link node, which is
        // then wrapped as an Edge.
        LinkNode edgeLinkNode = OnlyNode.ParentLinkNode;
        Edge edge = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, edgeLinkNode);
        return edge;
      }
    }
    public bool AllowInsert
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowInsert];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowInsert, typedRuleSet.RoleNode] = value;
      }
    }
    public bool AllowDelete
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowDelete];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ForwardEdge__AllowDelete, typedRuleSet.RoleNode] = value;
      }
    }
    public Icon AlternativeGroupingNodeIcon
    {
      get
      {
        TreeNode alternativeGroupingNodeIconTreeNode = OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon];
        // The tree node read under the icon key is passed to Icon.New to be wrapped as an Icon.
        return Icon.New(typedRuleSet, alternativeGroupingNodeIconTreeNode);
      }
      set
      {
        // As with KeyKind, a null icon clears the stored entry instead of reading value.Node.
        if(value==null)
        {
          OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon, typedRuleSet.RoleNode] = null;
        }
        else
        {
          OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    public String AlternativeGroupingNodeLabel
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel, typedRuleSet.RoleNode] = value;
      }
    }
    public String AlternativeGroupingNodeToolTip
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip];
      }
      set
      {
        OnlyNode[typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip, typedRuleSet.RoleNode] = value;
      }
    }
    public String FilteringCondition
    {
      get
      {
        return OnlyNode[typedRuleSet.Structure.ForwardEdge__FilteringCondition];
      }
      set
      {
        // The condition string is stored exactly as given; nothing here parses or checks it.
        OnlyNode[typedRuleSet.Structure.ForwardEdge__FilteringCondition, typedRuleSet.RoleNode] = value;
      }
    }
  } // end of class ForwardLinkEdge
} // end Norrizo.Ralvivia.TypedRuleSet namespace
