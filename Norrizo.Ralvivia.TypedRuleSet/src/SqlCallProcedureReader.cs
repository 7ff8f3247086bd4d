/*
 * Wraps a tree node of the procedure-reader call type and exposes the procedure reader it calls
 * through the external-function link. New validates the node type, and the property reads or
 * writes that link on each access.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	using Norrizo.Ralvivia.WritableNodeSet;

	public class SqlCallProcedureReader: SqlCallProcedure
	{
		protected SqlCallProcedureReader
		(
			TypedRuleSet typedRuleSet,
			TreeNode sqlCallProcedureReaderTreeNode
		)
			:
			base
			(
				typedRuleSet,
				sqlCallProcedureReaderTreeNode
			)
		{
		}
		/// <summary>
		/// Returns null for a null node and throws ArgumentException for a node whose type check
		/// fails.
		/// </summary>
		internal static SqlCallProcedureReader New(TypedRuleSet typedRuleSet, TreeNode sqlCallProcedureReaderTreeNode)
		{
			if (sqlCallProcedureReaderTreeNode == null)
			{
				return null;
			}
			if (sqlCallProcedureReaderTreeNode.Is(typedRuleSet.Structure.SqlCallProcedureReader))
			{
				return new SqlCallProcedureReader
				(
					typedRuleSet,
					sqlCallProcedureReaderTreeNode
				);
			}
			throw new ArgumentException("Unexpected type of TreeNode.");
		}
		public SqlProcedureReader SqlProcedureReader
		{
			get
			{
				// The link is read as a tree node and handed to SqlProcedureReader.New to be
				// wrapped.
				TreeNode node = this.TreeNode[this.typedRuleSet.Structure.ExternalCall__ExternalFunction];
				return SqlProcedureReader.New(this.typedRuleSet, node);
			}
			set
			{
				// A null value clears the link; any other value stores its underlying node, with
				// the role node passed alongside the key.
				if (value == null)
				{
					this.TreeNode[this.typedRuleSet.Structure.ExternalCall__ExternalFunction, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.TreeNode[this.typedRuleSet.Structure.ExternalCall__ExternalFunction, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
	}
}
