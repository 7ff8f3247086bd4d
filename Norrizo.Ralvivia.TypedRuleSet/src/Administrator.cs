/*
 * Wraps an administrator-kind tree node, exposing its key as a name and resolving its config and
 * role children on each read.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
    using System;
    using Norrizo.Ralvivia.WritableNodeSet;

    public class Administrator : __TypedRuleSetObject {
        public TreeNode TreeNode { get { return (TreeNode)Node; } }
        protected Administrator(TypedRuleSet typedRuleSet, TreeNode administratorTreeNode)
            : base(typedRuleSet, administratorTreeNode) {
        }
        /// <summary>
        /// Null input yields null; a node of another kind raises ArgumentException.
        /// </summary>
        internal static Administrator New(TypedRuleSet typedRuleSet, TreeNode administratorTreeNode) {
            if (administratorTreeNode == null)
                return null;
            if (administratorTreeNode.Is(typedRuleSet.Structure.Administrator))
                return new Administrator(typedRuleSet, administratorTreeNode);
            throw new ArgumentException("Unexpected type of TreeNode.");
        }

        /// <summary>
        /// Setting Name updates the node's key; no separate field exists.
        /// </summary>
        public string Name { get { return (string)TreeNode.Key; } set { TreeNode.UpdateKey(value); } }
        public Root Root { get { return typedRuleSet.Root; } }
        /// <summary>
        /// Each read looks up the child again and passes it to Config.New; nothing is cached here.
        /// </summary>
        public Config Config { get { var _=Node.Child(typedRuleSet.Structure.Config); var result = Config.New(typedRuleSet,_); return result; } }
        public Role Role { get { var _=Node.Child(typedRuleSet.Structure.Role); var result = Role.New(typedRuleSet,_); return result; } }
    }
}
