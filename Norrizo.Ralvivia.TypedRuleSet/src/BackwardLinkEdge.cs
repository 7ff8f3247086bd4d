/*
 * Wraps an OnlyNode from the writable node set as a typed backward link edge, exposing the edge's
 * key kind and the edge that owns it. Instances come only through New, which checks the node's
 * type against the rule set's structure before wrapping it. KeyKind reads and writes through the
 * node's indexer, keyed by a structure member, and each write also passes the rule set's RoleNode.
 * Edge climbs to the parent link node and wraps that.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   public class BackwardLinkEdge: __TypedRuleSetObject, LinkEdge, BackwardEdge, TypedEdge
   {
      /// <summary>
      /// The same node is handed to the base constructor; this field keeps it with its OnlyNode
      /// type so members can reach OnlyNode-only members such as ParentLinkNode.
      /// </summary>
      internal readonly OnlyNode OnlyNode;

      protected BackwardLinkEdge(TypedRuleSet typedRuleSet,
                                 OnlyNode backwardLinkEdgeOnlyNode)
         : base(typedRuleSet,
                backwardLinkEdgeOnlyNode)
      {
         this.OnlyNode = backwardLinkEdgeOnlyNode;
      }

      internal static BackwardLinkEdge New(TypedRuleSet typedRuleSet,
                                           OnlyNode backwardLinkEdgeOnlyNode)
      {
         // A null node gives a null wrapper, so a missing edge reads as absent; a node of any
         // other type throws below.
         if (backwardLinkEdgeOnlyNode == null)
         {
            return null;
         }
         else if (backwardLinkEdgeOnlyNode.Is(typedRuleSet.Structure.BackwardLinkEdge))
         {
            return new BackwardLinkEdge(typedRuleSet,
                                        backwardLinkEdgeOnlyNode);
         }

         throw new System.ArgumentException("Unexpected type of OnlyNode.");
      }

      public KeyKind KeyKind
      {
         get {
            var treeNode = (TreeNode) OnlyNode[typedRuleSet.Structure.LinkEdge__KeyKind];

            return KeyKind.New(typedRuleSet,
                               treeNode);
         }
         set {
            if (value == null)
            {
               // Clearing writes null through the same indexer that stores a node, so the getter
               // then wraps a null node.
               this.OnlyNode[typedRuleSet.Structure.LinkEdge__KeyKind, typedRuleSet.RoleNode] = null;
            }
            else
            {
               this.OnlyNode[typedRuleSet.Structure.LinkEdge__KeyKind, typedRuleSet.RoleNode] = value.Node;
            }
         }
      }

      public Edge Edge
      {
         get {
            // The owning edge is the link node directly above this OnlyNode, not a value stored on
            // the node.
            var linkNode = OnlyNode.ParentLinkNode;

            var ret = Edge.New(typedRuleSet,
                               linkNode);

            return ret;
         }
      }
   }
}
