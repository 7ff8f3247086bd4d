/*
 * Lets an updating link node action reach the outgoing node action that holds it, which is found
 * as the parent tree node of its OnlyNode.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public partial class UpdatingLinkNodeAction : __TypedRuleSetObject, UpdatingNodeAction, LinkNodeAction, TypedNodeAction
	{
	public UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction
        {
			get
			{
  				// The parent goes to the UpdatingOutgoingNodeAction factory, which throws
  				// ArgumentException if the parent has another type.
  				TreeNode treeNode = OnlyNode.ParentTreeNode;
                UpdatingOutgoingNodeAction updatingOutgoingNodeAction = head::UpdatingOutgoingNodeAction.New(typedRuleSet, treeNode);
        		return updatingOutgoingNodeAction;
			}
		}
	}

	public partial class UpdatingLinkNodeAction : __TypedRuleSetObject, UpdatingNodeAction, LinkNodeAction, TypedNodeAction
	{
	public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction
        {
			get
			{
  				TreeNode treeNode = OnlyNode.ParentTreeNode;
                // Going through the base factory also accepts an inserting parent, which yields an
                // InsertingOutgoingNodeAction instead.
                InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction = head::InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, treeNode);
        		return insertingUpdatingOutgoingNodeAction;
			}
		}
	}
}
