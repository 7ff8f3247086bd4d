/*
 * Wraps a tree node of the structure's Printing type. Name reads and renames the node's own key.
 * Kind is built from the parent tree node, so a Printing always sits under its kind. The remaining
 * properties read values stored under structure keys, and every write passes the rule set's
 * RoleNode along with the key.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A class that represents a tree node of the tree.
	/// Its parent tree node is the tree node referenced by Kind.
	/// </summary>
	public class Printing : __TypedRuleSetObject
	{
		/// <summary>
		/// The cast holds because New only ever builds a Printing from a tree node.
		/// </summary>
		public WritableNodeSet.TreeNode TreeNode
		{
			get
			{
				return (WritableNodeSet.TreeNode)Node;
			}
		}

		#region Initialization
		protected Printing(TypedRuleSet typedRuleSet, WritableNodeSet.TreeNode printingTreeNode)
			: base(typedRuleSet, printingTreeNode)
		{
		}

		internal static Printing New(TypedRuleSet typedRuleSet, WritableNodeSet.TreeNode printingTreeNode)
		{
			if (printingTreeNode == null)
			{
				return null;
			}
			else if (printingTreeNode.Is(typedRuleSet.Structure.Printing))
			{
				return new Printing(typedRuleSet, printingTreeNode);
			}
			throw new ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion

		public string Name
		{
			get
			{
				// The node's key is read as a string, and the setter changes that key in place
				// with UpdateKey.
				return (string)TreeNode.Key;
			}
			set
			{
				TreeNode.UpdateKey(value);
			}
		}

		public Kind Kind
		{
			get
			{
				// Kind comes from the tree position, not from a stored value.
				WritableNodeSet.TreeNode parentTreeNode = TreeNode.ParentTreeNode;
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, parentTreeNode);
				return kind;
			}
		}

		public string GeneratedFileSuffix
		{
			get
			{
				return (string)TreeNode[typedRuleSet.Structure.Printing__GeneratedFileSuffix];
			}
			set
			{
				// Reads use the key alone, while writes also pass typedRuleSet.RoleNode; the same
				// pattern repeats for FileName, FilteringCondition and FileVersioning.
				TreeNode[typedRuleSet.Structure.Printing__GeneratedFileSuffix, typedRuleSet.RoleNode] = value;
			}
		}

		public string FileName
		{
			get
			{
				return (string)TreeNode[typedRuleSet.Structure.Printing__FileName];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Printing__FileName, typedRuleSet.RoleNode] = value;
			}
		}

		public string FilteringCondition
		{
			get
			{
				return (string)TreeNode[typedRuleSet.Structure.Printing__FilteringCondition];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Printing__FilteringCondition, typedRuleSet.RoleNode] = value;
			}
		}

		public bool FileVersioning
		{
			get
			{
				// The unboxing cast needs a stored bool; a null or any other type of value throws.
				return (bool)TreeNode[typedRuleSet.Structure.Printing__FileVersioning];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Printing__FileVersioning, typedRuleSet.RoleNode] = value;
			}
		}
	}

}
