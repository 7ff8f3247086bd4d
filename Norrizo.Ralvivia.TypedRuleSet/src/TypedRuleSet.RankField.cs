/*
 * Wraps a rank-field tree node and exposes its format string and its editor node as properties
 * that read and write through the node's indexer, keyed by entries of the rule set's structure.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class RankField :
		Field
	{
		protected RankField( TypedRuleSet typedRuleSet, TreeNode rankFieldTreeNode ) :
			base( typedRuleSet, rankFieldTreeNode )
		{
		}


		/// <summary>
		/// Returns null for a null node so that absent fields map to null; a node of any other type
		/// throws ArgumentException instead of being wrapped.
		/// </summary>
		internal static RankField New( TypedRuleSet typedRuleSet, TreeNode rankFieldTreeNode )
		{
			if ( rankFieldTreeNode == null )
				return null;
			else if ( rankFieldTreeNode.Is( typedRuleSet.Structure.RankField ) )
				return new RankField( typedRuleSet, rankFieldTreeNode );
			else
				throw new ArgumentException( "Unexpected type of TreeNode." );
		}


		#region _TREE_EDITOR_
		public RankFieldEditor NodeRankFieldEditor
		{
			get
			{
				TreeNode node = (TreeNode)this.TreeNode[ this.typedRuleSet.Structure.Property__NodeEditor ];

				return RankFieldEditor.New( this.typedRuleSet, node );
			}
			set
			{
				// Clearing stores null; otherwise the editor's underlying node is stored, and each
				// write passes the rule set's role node as the second index.
				if ( value == null )
					this.TreeNode[ this.typedRuleSet.Structure.Property__NodeEditor, this.typedRuleSet.RoleNode ] = null;
				else
					this.TreeNode[ this.typedRuleSet.Structure.Property__NodeEditor, this.typedRuleSet.RoleNode ] = value.Node;
			}
		}
		#endregion


		public string Format
		{
			get
			{
				return (string)this.TreeNode[ this.typedRuleSet.Structure.RankField__Format ];
			}
			set
			{
				this.TreeNode[ this.typedRuleSet.Structure.RankField__Format, this.typedRuleSet.RoleNode ] = value;
			}
		}
	}
}
