/*
 * Builds UpdatingOutgoingNodeAction objects from tree nodes through a checked factory, which the
 * base factory also calls for nodes of this type.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class UpdatingOutgoingNodeAction : InsertingUpdatingOutgoingNodeAction
    {
        protected UpdatingOutgoingNodeAction(head::TypedRuleSet typedRuleSet, TreeNode updatingOutgoingNodeActionTreeNode): base(typedRuleSet, updatingOutgoingNodeActionTreeNode){}

    internal static UpdatingOutgoingNodeAction New(head::TypedRuleSet typedRuleSet, TreeNode updatingOutgoingNodeActionTreeNode)
              {
                // Null gives null and a node of another type throws ArgumentException, so only a
                // matching node is wrapped.
                if (updatingOutgoingNodeActionTreeNode == null) return null;
                else if (updatingOutgoingNodeActionTreeNode.Is(typedRuleSet.Structure.UpdatingOutgoingNodeAction))
                  return new UpdatingOutgoingNodeAction(typedRuleSet, updatingOutgoingNodeActionTreeNode);
                else throw new ArgumentException("Unexpected type of TreeNode.");
              }
    }
}
