/*
 * Typed wrapper for a stored-procedure info link node, built on SqlFunctionInfo. New dispatches on
 * the node's kind, so callers receive the most specific subclass. Properties read and write the
 * linked SQL procedure and the stored procedure name. Methods look up, list and insert the
 * argument-info child nodes attached through the SqlArgumentInfo__SqlProcedureInfo link.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public partial class SqlProcedureInfo : SqlFunctionInfo
	{
		protected SqlProcedureInfo(TypedRuleSet typedRuleSet, LinkNode sqlProcedureInfoLinkNode) :
			base(typedRuleSet, sqlProcedureInfoLinkNode)
		{
		}


		/// <summary>
		/// A null node gives null. The subclass kinds are tested before the plain SqlProcedureInfo
		/// kind; if the plain test came first, a node matching several kinds would be built as the
		/// base class. A node matching none of them throws ArgumentException.
		/// </summary>
		internal static new SqlProcedureInfo New(TypedRuleSet typedRuleSet, LinkNode sqlProcedureInfoLinkNode)
		{
			if (sqlProcedureInfoLinkNode == null)
				return null;

			if (sqlProcedureInfoLinkNode.Is(typedRuleSet.Structure.SqlProcedureNonQueryInfo))
				return SqlProcedureNonQueryInfo.New(typedRuleSet, sqlProcedureInfoLinkNode);
			if (sqlProcedureInfoLinkNode.Is(typedRuleSet.Structure.SqlProcedureReaderInfo))
				return SqlProcedureReaderInfo.New(typedRuleSet, sqlProcedureInfoLinkNode);
			if (sqlProcedureInfoLinkNode.Is(typedRuleSet.Structure.SqlProcedureInfo))
				return new SqlProcedureInfo(typedRuleSet, sqlProcedureInfoLinkNode);

			throw new System.ArgumentException("Unexpected type of LinkNode.");
		}
	}


	public partial class SqlProcedureInfo
	{
		public SqlProcedure SqlProcedure
		{
			get
			{
				// The key is read through SqlFunctionInfo__SqlFunction, the link defined on the
				// SqlFunctionInfo level, and the result is then wrapped as a SqlProcedure.
				var sqlFunctionTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction);
				return Norrizo.Ralvivia.TypedRuleSet.SqlProcedure.New(typedRuleSet, sqlFunctionTreeNode);
			}
		}


		public string StoredProcedureName
		{
			get { return (string) LinkNode[typedRuleSet.Structure.SqlProcedureInfo__StoredProcedureName]; }
			// The setter passes the rule set's RoleNode to the indexer, which the getter does not.
			set { LinkNode[typedRuleSet.Structure.SqlProcedureInfo__StoredProcedureName, typedRuleSet.RoleNode] = value; }
		}
	}


	public partial class SqlProcedureInfo
	{
		public SqlArgumentInfo SqlArgumentInfo(SqlArgument sqlArgument)
		{
			// Selects the child reached through the argument-info link whose key is the given
			// argument's node.
			var sqlArgumentInfoLinkNode = Node.Child(typedRuleSet.Structure.SqlArgumentInfo__SqlProcedureInfo, sqlArgument.Node);
			var sqlArgumentInfoSqlExpression = Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New(typedRuleSet, sqlArgumentInfoLinkNode);
			return sqlArgumentInfoSqlExpression;
		}


		public SqlArgumentInfos SqlArgumentInfos
		{
			get
			{
				var sqlArgumentInfos = new List<SqlArgumentInfo>();
				// A new list is built by walking the children on every access, so each read
				// reflects the current nodes.
				foreach (LinkNode sqlArgumentInfoLinkNode in Node.Children(typedRuleSet.Structure.SqlArgumentInfo__SqlProcedureInfo))
					sqlArgumentInfos.Add(Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New(typedRuleSet, sqlArgumentInfoLinkNode));
				return new SqlArgumentInfos(typedRuleSet, sqlArgumentInfos);
			}
		}


		public SqlArgumentInfo InsertSqlArgumentInfo(SqlArgument sqlArgument, string sqlParameterName)
		{
			// Creates the argument-info link node under this node, keyed by the argument's node,
			// with the parameter name set as a field in the same call.
			var sqlArgumentInfoLinkNode = Node.InsertChild(
				typedRuleSet.Structure.SqlArgumentInfo,
				typedRuleSet.Structure.SqlArgumentInfo__SqlProcedureInfo,
				new Node[] { sqlArgument.Node },
				new PropertyObject[]
				{
					new FieldValue(
						TypedRuleSet.Structure.SqlArgumentInfo__SqlParameterName,
						sqlParameterName),
				});
			return Norrizo.Ralvivia.TypedRuleSet.SqlArgumentInfo.New(typedRuleSet, sqlArgumentInfoLinkNode);
		}
	}
}
