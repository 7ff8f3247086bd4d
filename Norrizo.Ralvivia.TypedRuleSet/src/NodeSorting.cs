/*
 * Typed wrapper over a named sorting definition whose tree node hangs under a ConfiguredView link
 * node and owns SortingColumn children. Columns are read one by rank or all at once, and
 * InsertSortingColumn adds a new child that references a ConfiguredColumn.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class NodeSorting : __TypedRuleSetObject
	{
		#region Object, FieldNode and Event Management
		public new TreeNode TreeNode
		{
			get
			{
				return (TreeNode)Node;
			}
		}
		#endregion
		#region Constructor
		protected NodeSorting(TypedRuleSet typedRuleSet, TreeNode nodeSortingTreeNode): base(typedRuleSet, nodeSortingTreeNode) {}

		internal static NodeSorting New(TypedRuleSet typedRuleSet, TreeNode nodeSortingTreeNode)
		{
			if(nodeSortingTreeNode == null)
			{
				return null;
			}
			else if(((Node)nodeSortingTreeNode).Is(typedRuleSet.Structure.NodeSorting))
			{
				return new NodeSorting(typedRuleSet, nodeSortingTreeNode);
			}
			else throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion
		#region Queries

		public ConfiguredView ConfiguredView
		{
			get
			{
				// The owning view is reached through the parent link node, not a parent tree node.
				LinkNode LinkNode = TreeNode.ParentLinkNode; 
				ConfiguredView Result = Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(typedRuleSet, LinkNode);
				return Result;
			}
		}

		public SortingColumn SortingColumn(int rank)
		{
			// The rank selects one of the SortingColumn children.
			TreeNode TreeNode = Node.Child(typedRuleSet.Structure.SortingColumn, rank);
			return Norrizo.Ralvivia.TypedRuleSet.SortingColumn.New(typedRuleSet, TreeNode);
		}

		public SortColumns SortColumns
		{
			get
			{
				// Wraps each SortingColumn child in enumeration order; with no children,
				// SortColumns receives an empty list.
				List<SortingColumn> Result = new List<SortingColumn>();
				foreach(TreeNode TreeNode in Node.Children(typedRuleSet.Structure.SortingColumn))
				{
					Result.Add(Norrizo.Ralvivia.TypedRuleSet.SortingColumn.New(typedRuleSet, TreeNode));
				}
				return new SortColumns(typedRuleSet, Result);
			}
		}
		#endregion
		#region Properties

		public string Name
		{
			get
			{
				// Name is the tree node key, and the cast throws if the key is not a string. The
				// setter renames the definition by updating the key.
				return (string)TreeNode.Key;
			}
			set
			{
				TreeNode.UpdateKey(value);
			}
		}
		#endregion
		#region Targets

		public SortingColumn InsertSortingColumn(ConfiguredColumn configuredColumn)
		{
			// The new child gets a null key and one state field pointing at the configured
			// column's node, or null when configuredColumn is null.
			TreeNode TreeNode = Node.InsertChild(typedRuleSet.Structure.SortingColumn, null,
				new StateNode(this.TypedRuleSet.Structure.SortingColumn__ConfiguredColumn, configuredColumn == null ? null : configuredColumn.Node));
			return Norrizo.Ralvivia.TypedRuleSet.SortingColumn.New(typedRuleSet, TreeNode);
		}

		#endregion
	}
}
