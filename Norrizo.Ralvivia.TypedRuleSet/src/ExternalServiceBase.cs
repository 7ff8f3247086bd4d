/*
 * Abstract base for external-service objects, each of which wraps a tree node. New dispatches on
 * the node's type, and only ExternalService nodes are recognised; any other type raises
 * ArgumentException. Config comes from the node's parent heap node, and the functions are the
 * node's Function children.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract class ExternalServiceBase : __TypedRuleSetObject
	{
		public TreeNode TreeNode { get { return (TreeNode)Node; } }

		protected ExternalServiceBase(
				TypedRuleSet typedRuleSet,
				TreeNode externalServiceBaseTreeNode)
			: base(
				typedRuleSet,
				externalServiceBaseTreeNode)
		{
		}

		internal static ExternalServiceBase New(
			TypedRuleSet typedRuleSet,
			TreeNode externalServiceBaseTreeNode)
		{
			if (externalServiceBaseTreeNode == null)
			{
				return null;
			}
			else if (externalServiceBaseTreeNode.Is(typedRuleSet.Structure.ExternalService))
			{
				// Delegates to ExternalService.New, so callers get the concrete subclass typed as
				// the base.
				return ExternalService.New(typedRuleSet, externalServiceBaseTreeNode);
			}
			else throw new ArgumentException("Unexpected type of TreeNode.");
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

		public Config Config
		{
			get
			{
				HeapNode heapNode = TreeNode.ParentHeapNode;
				Config result = Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, heapNode);
				return result;
			}
		}

		public Function Function(string name)
		{
			// Looks up a single Function child by its key name.
			TreeNode treeNode = Node.Child(typedRuleSet.Structure.Function, name);
			return Norrizo.Ralvivia.TypedRuleSet.Function.New(typedRuleSet, treeNode);
		}

		public Functions Functions
		{
			get
			{
				// The list is rebuilt on every read of Functions, so each read wraps the current
				// children anew.
				List<Function> functions = new List<Function>();
				foreach (TreeNode treeNode in Node.Children(typedRuleSet.Structure.Function))
				{
					functions.Add(Norrizo.Ralvivia.TypedRuleSet.Function.New(typedRuleSet, treeNode));
				}
				return new Functions(typedRuleSet, functions);
			}
		}
	}
}
