using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region SqlProcedureReader
	/// <summary>
	/// A SqlProcedure with a single SqlFunctionReader child and per-service reader info links.
	/// </summary>
	public class SqlProcedureReader : SqlProcedure
	{
		#region Constructor
		protected SqlProcedureReader(TypedRuleSet typedRuleSet, TreeNode sqlProcedureReaderTreeNode) : base(typedRuleSet, sqlProcedureReaderTreeNode)
		{
		}

		/// <summary>Returns the type specified instance wrapping the TreeNode.
		/// </summary>
		internal static new SqlProcedureReader New(TypedRuleSet typedRuleSet, TreeNode sqlProcedureReaderTreeNode)
		{
			if (sqlProcedureReaderTreeNode == null)
				return null;
			else if (sqlProcedureReaderTreeNode.Is(typedRuleSet.Structure.SqlProcedureReader))
				return new SqlProcedureReader(typedRuleSet, sqlProcedureReaderTreeNode);
			else
				throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion

		#region Relationship Methods
		/// <summary>
		/// Typed instance for the Child (as selected the role SqlFunctionReader) with the SqlProcedure.
		/// </summary>
		public @SqlFunctionReader SqlFunctionReader
		{
			get
			{
				// Reads the first child of type SqlFunctionReader; when there is none, New is
				// given null and returns null.
				HeapNode node = this.Node.Child(typedRuleSet.Structure.SqlFunctionReader);
				return SqlFunctionReader.New(typedRuleSet, node);
			}
		}
		#endregion

		#region Link Methods
		/// <summary>
		/// Typed instance for the SqlProcedureReaderInfo of this class deduced from the 
		/// role intersection of SqlFunction.
		/// </summary>
		public SqlProcedureReaderInfo SqlProcedureReaderInfo(SqlServiceInfo sqlServiceInfo)
		{
			// Finds the link that joins this procedure to the given service info; a null argument
			// throws.
			LinkNode node = this.Node.Child(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction, sqlServiceInfo.Node);
			return Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReaderInfo.New(typedRuleSet, node);
		}

		/// <summary>
		/// Typed instance collection for the links (as selected the role SqlProcedureReaderInfo) of this class 
		/// deduced from the role intersection of SqlFunction.
		/// </summary>
		public SqlProcedureReaderInfos SqlProcedureReaderInfos
		{
			get
			{
				List<SqlProcedureReaderInfo> resultList = new List<SqlProcedureReaderInfo>();

				// Keeps only SqlProcedureReaderInfo links among the SqlFunctionInfo children;
				// other info kinds are skipped.
				foreach(LinkNode linkNode in this.Node.Children(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction))
				{
					if(linkNode.Is(typedRuleSet.Structure.SqlProcedureReaderInfo))
					{
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReaderInfo.New(typedRuleSet, linkNode));
					}
				}
				return new SqlProcedureReaderInfos(typedRuleSet, resultList);
			}
		}
		#endregion    
	}
	#endregion
}
