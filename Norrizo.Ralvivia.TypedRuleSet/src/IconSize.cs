/*
 * Wraps a tree node of the IconSize type. New checks the node's type against the rule set's
 * structure before wrapping it. IsTiny through IsLarge each open a read transaction and compare
 * the node's key string with a fixed word, and Size reads and writes a numeric field. The two
 * Themes properties gather themes through separate relations, one for tree views and one for
 * property grids.
 */
using System;
using System.Collections.Generic;

using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class IconSize : __TypedRuleSetObject
	{
		public TreeNode TreeNode { get { return (TreeNode)Node; } }

		protected IconSize(
				TypedRuleSet typedRuleSet,
				TreeNode iconSizeTreeNode)
			: base(
				typedRuleSet,
				iconSizeTreeNode)
		{
		}

		internal static IconSize New(
			TypedRuleSet typedRuleSet,
			TreeNode iconSizeTreeNode)
		{
			// A null node returns null; a node of any other type raises ArgumentException.
			if (iconSizeTreeNode == null)
			{
				return null;
			}
			else if (iconSizeTreeNode.Is(typedRuleSet.Structure.IconSize))
			{
				return new IconSize(typedRuleSet, iconSizeTreeNode);
			}
			else throw new ArgumentException("Unexpected type of TreeNode.");
		}

		/// <summary>
		/// Each call uses its own read transaction, and the match is ordinal and case-sensitive, so
		/// only the exact key "Tiny" gives true.
		/// </summary>
		public bool IsTiny // "Tiny"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Tiny";
				}
			}
		}

		public bool IsSmall // "Small"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Small";
				}
			}
		}

		public bool IsMedium // "Medium"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Medium";
				}
			}
		}

		public bool IsLarge // "Large"
		{
			get
			{
				using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(transaction) == "Large";
				}
			}
		}

		public string Name
		{
			get
			{
				return (string)TreeNode.Key;
			}
			set
			{
				TreeNode.UpdateKey(value);
			}
		}

		public Root Root { get { return this.typedRuleSet.Root; } }

		public int Size
		{
			get
			{
				return TreeNode[typedRuleSet.Structure.IconSize__Size];
			}
			set
			{
				// Writes carry the rule set's RoleNode; reads do not.
				TreeNode[typedRuleSet.Structure.IconSize__Size, typedRuleSet.RoleNode] = value;
			}
		}

		public Themes Themes_By_TreeView
		{
			get
			{
				// Takes the children reached through the Theme__TreeViewIconSize relation and
				// wraps them as Theme objects in a new Themes on every read.
				return new Themes(typedRuleSet, Themes_By_TreeView_Convert(Node.Children(typedRuleSet.Structure.Theme__TreeViewIconSize)));
			}
		}
		private List<Theme> Themes_By_TreeView_Convert(IEnumerable<Node> kindNodes)
		{
			List<Theme> result = new List<Theme>();
			// Each child is cast to TreeNode; a child of another node kind would raise
			// InvalidCastException.
			foreach (TreeNode kindNode in kindNodes)
			{
				result.Add(Theme.New(typedRuleSet, kindNode));
			}
			return result;
		}

		public Themes Themes_By_PropertyGrid
		{
			get
			{
				// Same shape as Themes_By_TreeView but follows Theme__PropertyGridIconSize, so a
				// theme can appear in both lists when it uses this size for both.
				return new Themes(typedRuleSet, Themes_By_PropertyGrid_Convert(Node.Children(typedRuleSet.Structure.Theme__PropertyGridIconSize)));
			}
		}
		private List<Theme> Themes_By_PropertyGrid_Convert(IEnumerable<Node> kindNodes)
		{
			List<Theme> result = new List<Theme>();
			foreach (TreeNode kindNode in kindNodes)
			{
				result.Add(Theme.New(typedRuleSet, kindNode));
			}
			return result;
		}
	}
}
