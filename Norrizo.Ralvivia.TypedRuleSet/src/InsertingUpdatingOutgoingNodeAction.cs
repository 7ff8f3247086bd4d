/*
 * Forms the shared base for inserting and updating outgoing node actions. Its factory inspects the
 * tree node's type and hands the node to the factory of the matching subclass. It also forwards a
 * generate-property-evaluators click to the tree node.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public abstract partial class InsertingUpdatingOutgoingNodeAction : OutgoingNodeAction
    {
        protected InsertingUpdatingOutgoingNodeAction(head::TypedRuleSet typedRuleSet, TreeNode insertingUpdatingOutgoingNodeActionTreeNode): base(typedRuleSet, insertingUpdatingOutgoingNodeActionTreeNode){}
        
        internal static InsertingUpdatingOutgoingNodeAction New(head::TypedRuleSet typedRuleSet, TreeNode insertingUpdatingOutgoingNodeActionTreeNode)
        {
            // A null node gives null, and a node of neither subtype throws ArgumentException
            // instead of producing an object, since the class is abstract.
            if (insertingUpdatingOutgoingNodeActionTreeNode == null) return null;
            else if (insertingUpdatingOutgoingNodeActionTreeNode.Is(typedRuleSet.Structure.InsertingOutgoingNodeAction))
            return InsertingOutgoingNodeAction.New(typedRuleSet, insertingUpdatingOutgoingNodeActionTreeNode);
                 else if (insertingUpdatingOutgoingNodeActionTreeNode.Is(typedRuleSet.Structure.UpdatingOutgoingNodeAction))
            return UpdatingOutgoingNodeAction.New(typedRuleSet, insertingUpdatingOutgoingNodeActionTreeNode);
          else throw new ArgumentException("Unexpected type of TreeNode.");
        }

        public void GeneratePropertyEvaluatorsClick(params string[] parameters)
        {
             // Sends the InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators click
             // with the caller's parameters and the rule set's RoleNode.
             TreeNode.Click(typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction__GeneratePropertyEvaluators, parameters, typedRuleSet.RoleNode);
		}	
	}
}
