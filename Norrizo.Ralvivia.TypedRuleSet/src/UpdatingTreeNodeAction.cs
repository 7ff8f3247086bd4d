/*
 * Typed view of a node whose type is the structure's UpdatingTreeNodeAction. It is created through
 * New, which checks that type. It navigates upward to its parent tree node, which can be wrapped
 * either as an UpdatingOutgoingNodeAction or as an InsertingUpdatingOutgoingNodeAction. It
 * navigates downward to a TreeKeyEvaluator child, which it can read or insert.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class UpdatingTreeNodeAction : __TypedRuleSetObject, UpdatingNodeAction
    {
        /// <summary>
        /// The wrapped node. It is kept here as well as in the base object so that parent
        /// navigation can use it.
        /// </summary>
        internal readonly OnlyNode OnlyNode;
        protected UpdatingTreeNodeAction(TypedRuleSet typedRuleSet, OnlyNode updatingTreeNodeActionOnlyNode) : base(typedRuleSet, updatingTreeNodeActionOnlyNode) { OnlyNode = updatingTreeNodeActionOnlyNode; }
        /// <summary>
        /// Factory that checks the node's type before wrapping it.
        /// </summary>
        internal static UpdatingTreeNodeAction New(TypedRuleSet typedRuleSet, OnlyNode updatingTreeNodeActionOnlyNode)
        {
            // A missing node gives a null wrapper rather than an exception.
            if (updatingTreeNodeActionOnlyNode == null) return null;
            if (updatingTreeNodeActionOnlyNode.Is(typedRuleSet.Structure.UpdatingTreeNodeAction)) return new UpdatingTreeNodeAction(typedRuleSet, updatingTreeNodeActionOnlyNode);
            // Reached only when the node is not of the UpdatingTreeNodeAction type.
            throw new System.ArgumentException("Unexpected type of OnlyNode.");
        }
        
            /// <summary>
            /// Wraps the parent tree node as an UpdatingOutgoingNodeAction. The result depends on
            /// how that type's New treats the parent.
            /// </summary>
            public UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction
            {
                
                get
                {
					TreeNode nodeToCast = OnlyNode.ParentTreeNode;
				UpdatingOutgoingNodeAction outputNode = UpdatingOutgoingNodeAction.New(typedRuleSet, nodeToCast);
				return outputNode;
                }
            }
            
        public TreeKeyEvaluator TreeKeyEvaluator
        {
            get
            {
                // Looks up the child node of the TreeKeyEvaluator type and wraps it with
                // TreeKeyEvaluator.New.
                OnlyNode nodeToCast = Node.Child(typedRuleSet.Structure.TreeKeyEvaluator);
                
                return TreeKeyEvaluator.New(typedRuleSet, nodeToCast);
            }
        }
        public TreeKeyEvaluator InsertTreeKeyEvaluator(string keyValue)
        {
            // Inserts a new TreeKeyEvaluator child whose KeyValue field is set to keyValue, then
            // wraps the inserted node.
            OnlyNode nodeToCast = Node.InsertChild(typedRuleSet.Structure.TreeKeyEvaluator, new FieldValue(this.TypedRuleSet.Structure.TreeKeyEvaluator__KeyValue, keyValue));
            return TreeKeyEvaluator.New(typedRuleSet, nodeToCast);
        }
        
            /// <summary>
            /// Reads the same parent as UpdatingOutgoingNodeAction but wraps it with
            /// InsertingUpdatingOutgoingNodeAction.New.
            /// </summary>
            public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction
            {
                
                get
                {
					TreeNode nodeToCast = OnlyNode.ParentTreeNode;
				InsertingUpdatingOutgoingNodeAction outputNode = InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, nodeToCast);
				return outputNode;
                }
            }
            
    }
}
