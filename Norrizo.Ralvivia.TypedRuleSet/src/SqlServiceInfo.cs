/*
 * Wraps a heap node that holds the connection settings for an SQL service: the linked service plus
 * name, server, database, login and password strings, and the per-function info records linked
 * beneath it. Each string property reads through the heap node indexer by key alone and writes
 * with the role node added. Every info record is a link child found under one shared role,
 * SqlFunctionInfo__SqlServiceInfo. Single lookups pass the target's node as the key, and the typed
 * list getters enumerate all children under that role and keep those that pass a type check.
 * Nothing is cached, so every access goes back to the node.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	using System.Collections.Generic;
	using Norrizo.Ralvivia.WritableNodeSet;

	public class SqlServiceInfo: __TypedRuleSetObject
	{
		public HeapNode HeapNode
		{
			get
			{
					return (HeapNode)Node;
			}
		}
		protected SqlServiceInfo
		(
			TypedRuleSet typedRuleSet,
			HeapNode sqlServiceInfoHeapNode
		)
			:
			base
			(
				typedRuleSet,
				sqlServiceInfoHeapNode
			)
		{
		}
		/// <summary>
		/// Always throws; a heap node is removed through its contributor, not directly.
		/// </summary>
		public void Delete()
		{
			throw new System.Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
		}
		/// <summary>
		/// Gives null for a null node and a wrapper when the node passes the SqlServiceInfo type
		/// check; any other node raises ArgumentException.
		/// </summary>
		internal static SqlServiceInfo New(TypedRuleSet typedRuleSet, HeapNode sqlServiceInfoHeapNode)
		{
			if (sqlServiceInfoHeapNode == null)
			{
				return null;
			}
			if (sqlServiceInfoHeapNode.Is(typedRuleSet.Structure.SqlServiceInfo))
			{
				return new SqlServiceInfo
				(
					typedRuleSet,
					sqlServiceInfoHeapNode
				);
			}
			throw new ArgumentException("Unexpected type of HeapNode.");
		}
		public __TypedRuleSetObject Contributor
		{
			get
			{
				// The contributor is returned as a plain base wrapper, not as a typed subclass,
				// because its kind is not checked here.
				Node contributorNode = this.HeapNode.Contributor;
				return new __TypedRuleSetObject(this.typedRuleSet,contributorNode);
			}
		}
		public SqlService SqlService
		{
			get
			{
				// The link is read as a tree node and handed to SqlService.New to be wrapped.
				TreeNode node = this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__SqlService];
				return SqlService.New(this.typedRuleSet, node);
			}
			set
			{
				// A null value clears the link; any other value stores its underlying node.
				if (value == null)
				{
					this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__SqlService, this.typedRuleSet.RoleNode] = null;
				}
				else
				{
					this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__SqlService, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
		public string Name
		{
			get
			{
				return this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Name];
			}
			set
			{
				// Writes pass the role node as a second indexer argument while reads use the key
				// alone; Server, Database, Login and Password follow the same pattern.
				this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Name, this.typedRuleSet.RoleNode] = value;
			}
		}
		public string Server
		{
			get
			{
				return this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Server];
			}
			set
			{
				this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Server, this.typedRuleSet.RoleNode] = value;
			}
		}
		public string Database
		{
			get
			{
				return this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Database];
			}
			set
			{
				this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Database, this.typedRuleSet.RoleNode] = value;
			}
		}
		public string Login
		{
			get
			{
				return this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Login];
			}
			set
			{
				this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Login, this.typedRuleSet.RoleNode] = value;
			}
		}
		public string Password
		{
			get
			{
				return this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Password];
			}
			set
			{
				this.HeapNode[this.typedRuleSet.Structure.SqlServiceInfo__Password, this.typedRuleSet.RoleNode] = value;
			}
		}
		public SqlFunctionInfo SqlFunctionInfo(SqlFunction sqlFunction)
		{
			// The child is found by role plus a key array holding only the function's node, so for
			// function F the key is {F.Node}. A null sqlFunction throws NullReferenceException
			// before any lookup.
			LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo, new Node[] { sqlFunction.Node });
			// The looked-up link goes straight to New, so the null and type rules of that factory
			// decide the result.
			SqlFunctionInfo sqlFunctionInfo = Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New(this.typedRuleSet, linkNode);
			return sqlFunctionInfo;
		}
		public SqlFunctionInfos SqlFunctionInfos
		{
			get
			{
				List<SqlFunctionInfo> sqlFunctionInfoList = new List<SqlFunctionInfo>();
				// Unlike the other list getters, this loop keeps every child under the role with
				// no type check, and foreach casts each one to LinkNode.
				foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo))
				{
					sqlFunctionInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New(this.typedRuleSet, linkNode));
				}
				// A new list is filled on each read, so its membership reflects the node set at
				// the moment of the call.
				return new SqlFunctionInfos(this.typedRuleSet, sqlFunctionInfoList);
			}
		}
		public SqlFunctionInfo InsertSqlFunctionInfo(SqlFunction sqlFunction)
		{
			// Inserts a link child of type SqlFunctionInfo under the shared role, keyed by the
			// function's node and with an empty property array, then wraps the returned link.
			LinkNode linkNode = this.Node.InsertChild(this.typedRuleSet.Structure.SqlFunctionInfo, this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo, new Node[] { sqlFunction.Node }, new PropertyObject[] { });
			return Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New(this.typedRuleSet, linkNode);
		}
		public SqlScriptInfo SqlScriptInfo(SqlScript sqlScript)
		{
			// Looks up under the same role as the function lookup, with the script's node as the
			// only key, and hands the link to SqlScriptInfo.New.
			LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo, new Node[] { sqlScript.Node });
			SqlScriptInfo sqlScriptInfo = Norrizo.Ralvivia.TypedRuleSet.SqlScriptInfo.New(this.typedRuleSet, linkNode);
			return sqlScriptInfo;
		}
		public SqlScriptInfos SqlScriptInfos
		{
			get
			{
				List<SqlScriptInfo> sqlScriptInfoList = new List<SqlScriptInfo>();
				foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo))
				{
					// Only children passing the SqlScriptInfo type check are kept. If the role
					// holds one procedure-info link and two script-info links, this returns a list
					// of two, and New never receives a child of another type here.
					if (linkNode.Is(this.typedRuleSet.Structure.SqlScriptInfo))
					{
						sqlScriptInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlScriptInfo.New(this.typedRuleSet, linkNode));
					}
				}
				return new SqlScriptInfos(this.typedRuleSet, sqlScriptInfoList);
			}
		}
		public SqlScriptReaderInfo SqlScriptReaderInfo(SqlScriptReader sqlScriptReader)
		{
			// Same lookup pattern, with the script reader's node as the only key.
			LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo, new Node[] { sqlScriptReader.Node });
			SqlScriptReaderInfo sqlScriptReaderInfo = Norrizo.Ralvivia.TypedRuleSet.SqlScriptReaderInfo.New(this.typedRuleSet, linkNode);
			return sqlScriptReaderInfo;
		}
		public SqlScriptReaderInfos SqlScriptReaderInfos
		{
			get
			{
				List<SqlScriptReaderInfo> sqlScriptReaderInfoList = new List<SqlScriptReaderInfo>();
				foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo))
				{
					// Same filter as the script list, keyed on the script-reader-info type.
					if (linkNode.Is(this.typedRuleSet.Structure.SqlScriptReaderInfo))
					{
						sqlScriptReaderInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlScriptReaderInfo.New(this.typedRuleSet, linkNode));
					}
				}
				return new SqlScriptReaderInfos(this.typedRuleSet, sqlScriptReaderInfoList);
			}
		}
		public SqlScriptNonQueryInfo SqlScriptNonQueryInfo(SqlScriptNonQuery sqlScriptNonQuery)
		{
			// Same lookup pattern, with the non-query script's node as the only key.
			LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo, new Node[] { sqlScriptNonQuery.Node });
			SqlScriptNonQueryInfo sqlScriptNonQueryInfo = Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQueryInfo.New(this.typedRuleSet, linkNode);
			return sqlScriptNonQueryInfo;
		}
		public SqlScriptNonQueryInfos SqlScriptNonQueryInfos
		{
			get
			{
				List<SqlScriptNonQueryInfo> sqlScriptNonQueryInfoList = new List<SqlScriptNonQueryInfo>();
				foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo))
				{
					// Keeps only children that pass the non-query script info type check.
					if (linkNode.Is(this.typedRuleSet.Structure.SqlScriptNonQueryInfo))
					{
						sqlScriptNonQueryInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQueryInfo.New(this.typedRuleSet, linkNode));
					}
				}
				return new SqlScriptNonQueryInfos(this.typedRuleSet, sqlScriptNonQueryInfoList);
			}
		}
		public SqlProcedureInfo SqlProcedureInfo(SqlProcedure sqlProcedure)
		{
			// Same lookup pattern, with the procedure's node as the only key.
			LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo, new Node[] { sqlProcedure.Node });
			SqlProcedureInfo sqlProcedureInfo = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureInfo.New(this.typedRuleSet, linkNode);
			return sqlProcedureInfo;
		}
		public SqlProcedureInfos SqlProcedureInfos
		{
			get
			{
				List<SqlProcedureInfo> sqlProcedureInfoList = new List<SqlProcedureInfo>();
				foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo))
				{
					// Keeps only children that pass the procedure info type check; other record
					// types under the shared role are skipped.
					if (linkNode.Is(this.typedRuleSet.Structure.SqlProcedureInfo))
					{
						sqlProcedureInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlProcedureInfo.New(this.typedRuleSet, linkNode));
					}
				}
				return new SqlProcedureInfos(this.typedRuleSet, sqlProcedureInfoList);
			}
		}
		public SqlProcedureNonQueryInfo SqlProcedureNonQueryInfo(SqlProcedureNonQuery sqlProcedureNonQuery)
		{
			// Same lookup pattern, with the non-query procedure's node as the only key.
			LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo, new Node[] { sqlProcedureNonQuery.Node });
			SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQueryInfo.New(this.typedRuleSet, linkNode);
			return sqlProcedureNonQueryInfo;
		}
		public SqlProcedureNonQueryInfos SqlProcedureNonQueryInfos
		{
			get
			{
				List<SqlProcedureNonQueryInfo> sqlProcedureNonQueryInfoList = new List<SqlProcedureNonQueryInfo>();
				foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo))
				{
					// Keeps only children that pass the non-query procedure info type check.
					if (linkNode.Is(this.typedRuleSet.Structure.SqlProcedureNonQueryInfo))
					{
						sqlProcedureNonQueryInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQueryInfo.New(this.typedRuleSet, linkNode));
					}
				}
				return new SqlProcedureNonQueryInfos(this.typedRuleSet, sqlProcedureNonQueryInfoList);
			}
		}
		public SqlProcedureReaderInfo SqlProcedureReaderInfo(SqlProcedureReader sqlProcedureReader)
		{
			// Same lookup pattern, with the procedure reader's node as the only key.
			LinkNode linkNode = this.Node.Child(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo, new Node[] { sqlProcedureReader.Node });
			SqlProcedureReaderInfo sqlProcedureReaderInfo = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReaderInfo.New(this.typedRuleSet, linkNode);
			return sqlProcedureReaderInfo;
		}
		public SqlProcedureReaderInfos SqlProcedureReaderInfos
		{
			get
			{
				List<SqlProcedureReaderInfo> sqlProcedureReaderInfoList = new List<SqlProcedureReaderInfo>();
				foreach (LinkNode linkNode in this.Node.Children(this.typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo))
				{
					// Keeps only children that pass the procedure reader info type check, so the
					// list has one entry per matching link under the role.
					if (linkNode.Is(this.typedRuleSet.Structure.SqlProcedureReaderInfo))
					{
						sqlProcedureReaderInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReaderInfo.New(this.typedRuleSet, linkNode));
					}
				}
				return new SqlProcedureReaderInfos(this.typedRuleSet, sqlProcedureReaderInfoList);
			}
		}
	}
}
