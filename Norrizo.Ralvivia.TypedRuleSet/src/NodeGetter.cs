/*
 * Abstract base for getter expressions that sit on a tree node. The static factory checks the
 * node's structural type and hands it to the matching subclass factory. ReturnedKind reads and
 * writes a Kind reference stored on the node.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract class NodeGetter : GetterExpression
	{
		protected NodeGetter(TypedRuleSet typedRuleSet, TreeNode nodeGetterTreeNode): base(typedRuleSet,nodeGetterTreeNode) {}

		#region Private methods

		/// <summary>
		/// A null node gives null. SingleNodeGetter is checked before NodeListGetter, and any other
		/// node type throws ArgumentException.
		/// </summary>
		internal static NodeGetter New(TypedRuleSet typedRuleSet, TreeNode nodeGetterTreeNode)
		{
			if (nodeGetterTreeNode == null)
				return null;
			else if (nodeGetterTreeNode.Is(typedRuleSet.Structure.SingleNodeGetter))
				return SingleNodeGetter.New(typedRuleSet, nodeGetterTreeNode);
			else if (nodeGetterTreeNode.Is(typedRuleSet.Structure.NodeListGetter))
				return NodeListGetter.New(typedRuleSet, nodeGetterTreeNode);
			else
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		#endregion

		public Kind ReturnedKind {
			get
			{
				TreeNode stateNode = TreeNode[ typedRuleSet.Structure.NodeGetter__ReturnedKind ] as TreeNode;
				return _InterfaceManager.KindNew(typedRuleSet, stateNode);
			}
			set
			{
				TreeNode stateNode;
				// A null value clears the attribute and returns early. Otherwise the Kind's node
				// is cast to TreeNode, which throws InvalidCastException if it is another node
				// type.
				if (value == null)
				{
					TreeNode[ typedRuleSet.Structure.NodeGetter__ReturnedKind, typedRuleSet.RoleNode ] = null;
					return;
				}
				else
					stateNode = (TreeNode) value.Node;
				TreeNode[ typedRuleSet.Structure.NodeGetter__ReturnedKind, typedRuleSet.RoleNode ] = stateNode;
			}
		}
	}
}
