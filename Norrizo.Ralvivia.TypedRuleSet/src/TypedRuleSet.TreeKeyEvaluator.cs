/*
 * Wraps a tree-key-evaluator node and exposes its key value string and the updating action built
 * from its parent node; the New factory checks the node type before wrapping.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class TreeKeyEvaluator :
		__TypedRuleSetObject
	{
		/// <summary>
		/// Hides the base member so the stored node, which the constructor receives as an OnlyNode,
		/// comes back typed as one.
		/// </summary>
		new public OnlyNode OnlyNode
		{
			get
			{
				return (OnlyNode)this.Node;
			}
		}

		protected TreeKeyEvaluator( TypedRuleSet typedRuleSet, OnlyNode treeKeyEvaluatorOnlyNode ) :
			base( typedRuleSet, treeKeyEvaluatorOnlyNode )
		{
		}


		internal static TreeKeyEvaluator New( TypedRuleSet typedRuleSet, OnlyNode treeKeyEvaluatorOnlyNode )
		{
			if ( treeKeyEvaluatorOnlyNode == null )
				return null;
			else if ( treeKeyEvaluatorOnlyNode.Is( typedRuleSet.Structure.TreeKeyEvaluator ) )
				return new TreeKeyEvaluator( typedRuleSet, treeKeyEvaluatorOnlyNode );
			else
				throw new ArgumentException( "Unexpected type of OnlyNode." );
		}


		public UpdatingTreeNodeAction UpdatingTreeNodeAction
		{
			get
			{
				// The action is not stored here; each read builds a new wrapper around this node's
				// parent.
				OnlyNode parentOnlyNode = this.OnlyNode.ParentOnlyNode;
				UpdatingTreeNodeAction updatingTreeNodeAction = Norrizo.Ralvivia.TypedRuleSet.UpdatingTreeNodeAction.New( this.typedRuleSet, parentOnlyNode );

				return updatingTreeNodeAction;
			}
		}


		public string KeyValue
		{
			get
			{
				return (string)this.OnlyNode[this.typedRuleSet.Structure.TreeKeyEvaluator__KeyValue];
			}
			set
			{
				this.OnlyNode[this.typedRuleSet.Structure.TreeKeyEvaluator__KeyValue, this.typedRuleSet.RoleNode] = value;
			}
		}
	}
}
