/*
 * Maps lists of Guids, and single Guids, to typed wrapper objects for twenty-nine kinds of stored
 * node: SQL calls, functions, procedures, scripts and services, their Info and NonQuery/Reader
 * variants, states and storage modes. Each kind has a pair of methods. The list form passes the
 * Guids and a kind name to WritableNodeSet.FindNodes, wraps every returned Node through the
 * overload that takes a Node, and hands the wrappers, together with this rule set, to a collection
 * type. The single form wraps one Guid in a one-element list, makes the same lookup, and wraps
 * only the first Node found or returns null. These methods keep no state of their own between
 * calls.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet {
	public partial class TypedRuleSet:IDisposable {
		/// <summary>
		/// Looks up every requested Guid of this kind in one FindNodes call and always returns a
		/// collection. If FindNodes returns no nodes, rows stays empty and an empty
		/// SqlCallsProcedureNonQuery is still built, so callers never get null from this form.
		/// </summary>
		public SqlCallsProcedureNonQuery SqlCallsProcedureNonQuery(List<Guid> guids) {
			// Rows are added in the order FindNodes returns its nodes; this method does not
			// re-sort them or match them back to the order of guids.
			List<SqlCallProcedureNonQuery> rows=new List<SqlCallProcedureNonQuery>();
			// The kind name literal decides which nodes FindNodes considers, and it is the same
			// string the single-Guid lookup below uses, so both forms see the same set. The
			// caller's guids list is passed on as it is, without a copy in this method.
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallProcedureNonQuery",guids);
			foreach(Node node in nodes) {
				// Because node is typed as Node, this resolves to the overload taking a Node, not
				// the Guid overload below; that overload builds the wrapper for one stored node.
				rows.Add(SqlCallProcedureNonQuery(node));
			};
			// Passing this links the new collection to the rule set that produced it. A new list
			// and a new collection object are made on every call, so a result is not shared
			// between callers.
			return new SqlCallsProcedureNonQuery(this,rows);
		}
		/// <summary>
		/// Worked case: if FindNodes returns an empty list, the result is null; if it returns one
		/// node, that node is wrapped; if it returns three, only nodes[0] is wrapped and the other
		/// two are dropped. Unlike the list form, callers of this form must handle null.
		/// </summary>
		public SqlCallProcedureNonQuery SqlCallProcedureNonQuery(Guid guid) {
			// The single Guid goes into a fresh one-element list so that the same FindNodes used
			// for batches can serve single lookups.
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallProcedureNonQuery",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlCallProcedureNonQuery(nodes[0]):null);
		}
		/// <summary>
		/// Reader procedure calls follow the same pattern: one FindNodes call covers all guids, and
		/// each returned node yields one wrapper.
		/// </summary>
		public SqlCallsProcedureReader SqlCallsProcedureReader(List<Guid> guids) {
			List<SqlCallProcedureReader> rows=new List<SqlCallProcedureReader>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallProcedureReader",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlCallProcedureReader(node));
			};
			return new SqlCallsProcedureReader(this,rows);
		}
		/// <summary>
		/// Calling this in a loop issues one FindNodes per Guid, whereas the list form above
		/// handles the whole batch in one call.
		/// </summary>
		public SqlCallProcedureReader SqlCallProcedureReader(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallProcedureReader",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlCallProcedureReader(nodes[0]):null);
		}
		/// <summary>
		/// Script calls use the same lookup; an empty result from FindNodes still yields a
		/// SqlCallsScript with no rows.
		/// </summary>
		public SqlCallsScript SqlCallsScript(List<Guid> guids) {
			List<SqlCallScript> rows=new List<SqlCallScript>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallScript",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlCallScript(node));
			};
			return new SqlCallsScript(this,rows);
		}
		public SqlCallScript SqlCallScript(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallScript",new List<Guid>(new Guid[] { guid }));
			// Null here means FindNodes returned no node for this Guid under the SqlCallScript
			// kind name.
			return (nodes.Count>0 ? SqlCallScript(nodes[0]):null);
		}
		public SqlCallsScriptNonQuery SqlCallsScriptNonQuery(List<Guid> guids) {
			List<SqlCallScriptNonQuery> rows=new List<SqlCallScriptNonQuery>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallScriptNonQuery",guids);
			foreach(Node node in nodes) {
				// Nodes go through the Node overload one at a time; if that overload throws, the
				// exception leaves the loop and no collection is returned.
				rows.Add(SqlCallScriptNonQuery(node));
			};
			return new SqlCallsScriptNonQuery(this,rows);
		}
		public SqlCallScriptNonQuery SqlCallScriptNonQuery(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallScriptNonQuery",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlCallScriptNonQuery(nodes[0]):null);
		}
		/// <summary>
		/// Reader script calls are looked up under their own kind name, so this is a separate
		/// FindNodes call from the SqlCallScript lookups even when it is given the same Guids.
		/// </summary>
		public SqlCallsScriptReader SqlCallsScriptReader(List<Guid> guids) {
			List<SqlCallScriptReader> rows=new List<SqlCallScriptReader>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallScriptReader",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlCallScriptReader(node));
			};
			return new SqlCallsScriptReader(this,rows);
		}
		public SqlCallScriptReader SqlCallScriptReader(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlCallScriptReader",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlCallScriptReader(nodes[0]):null);
		}
		/// <summary>
		/// The collection type is the plural SqlFunctions, but the kind literal stays singular
		/// ("SqlFunction"), as it does for every pair in this class.
		/// </summary>
		public SqlFunctions SqlFunctions(List<Guid> guids) {
			List<SqlFunction> rows=new List<SqlFunction>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlFunction",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlFunction(node));
			};
			return new SqlFunctions(this,rows);
		}
		public SqlFunction SqlFunction(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlFunction",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlFunction(nodes[0]):null);
		}
		/// <summary>
		/// SqlFunctionInfo has its own kind name, so this is a separate lookup from SqlFunction
		/// above even with identical Guids.
		/// </summary>
		public SqlFunctionInfos SqlFunctionInfos(List<Guid> guids) {
			List<SqlFunctionInfo> rows=new List<SqlFunctionInfo>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlFunctionInfo",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlFunctionInfo(node));
			};
			return new SqlFunctionInfos(this,rows);
		}
		public SqlFunctionInfo SqlFunctionInfo(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlFunctionInfo",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlFunctionInfo(nodes[0]):null);
		}
		/// <summary>
		/// The collection type puts the plural on the middle word (SqlFunctionsNonQuery), while the
		/// row type and the kind name are SqlFunctionNonQuery; keep both spellings when editing.
		/// </summary>
		public SqlFunctionsNonQuery SqlFunctionsNonQuery(List<Guid> guids) {
			List<SqlFunctionNonQuery> rows=new List<SqlFunctionNonQuery>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlFunctionNonQuery",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlFunctionNonQuery(node));
			};
			return new SqlFunctionsNonQuery(this,rows);
		}
		/// <summary>
		/// Same single-lookup rule: with nothing found the result is null, and only the first found
		/// node is wrapped.
		/// </summary>
		public SqlFunctionNonQuery SqlFunctionNonQuery(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlFunctionNonQuery",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlFunctionNonQuery(nodes[0]):null);
		}
		public SqlFunctionsReader SqlFunctionsReader(List<Guid> guids) {
			List<SqlFunctionReader> rows=new List<SqlFunctionReader>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlFunctionReader",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlFunctionReader(node));
			};
			return new SqlFunctionsReader(this,rows);
		}
		public SqlFunctionReader SqlFunctionReader(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlFunctionReader",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlFunctionReader(nodes[0]):null);
		}
		/// <summary>
		/// Procedure lookups follow the list pattern, and the rows keep whatever order FindNodes
		/// gives.
		/// </summary>
		public SqlProcedures SqlProcedures(List<Guid> guids) {
			List<SqlProcedure> rows=new List<SqlProcedure>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedure",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlProcedure(node));
			};
			return new SqlProcedures(this,rows);
		}
		public SqlProcedure SqlProcedure(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedure",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlProcedure(nodes[0]):null);
		}
		/// <summary>
		/// Procedure info nodes are fetched under "SqlProcedureInfo", not under the procedure's own
		/// kind name.
		/// </summary>
		public SqlProcedureInfos SqlProcedureInfos(List<Guid> guids) {
			List<SqlProcedureInfo> rows=new List<SqlProcedureInfo>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureInfo",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlProcedureInfo(node));
			};
			return new SqlProcedureInfos(this,rows);
		}
		public SqlProcedureInfo SqlProcedureInfo(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureInfo",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlProcedureInfo(nodes[0]):null);
		}
		/// <summary>
		/// SqlProceduresNonQuery and SqlProcedureNonQueryInfos place the plural differently; each
		/// method names its own collection type explicitly, so a rename has to follow both
		/// patterns.
		/// </summary>
		public SqlProceduresNonQuery SqlProceduresNonQuery(List<Guid> guids) {
			List<SqlProcedureNonQuery> rows=new List<SqlProcedureNonQuery>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureNonQuery",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlProcedureNonQuery(node));
			};
			return new SqlProceduresNonQuery(this,rows);
		}
		public SqlProcedureNonQuery SqlProcedureNonQuery(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureNonQuery",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlProcedureNonQuery(nodes[0]):null);
		}
		public SqlProcedureNonQueryInfos SqlProcedureNonQueryInfos(List<Guid> guids) {
			List<SqlProcedureNonQueryInfo> rows=new List<SqlProcedureNonQueryInfo>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureNonQueryInfo",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlProcedureNonQueryInfo(node));
			};
			return new SqlProcedureNonQueryInfos(this,rows);
		}
		public SqlProcedureNonQueryInfo SqlProcedureNonQueryInfo(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureNonQueryInfo",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlProcedureNonQueryInfo(nodes[0]):null);
		}
		/// <summary>
		/// Returns a SqlProceduresReader whose rows are built from the "SqlProcedureReader" nodes,
		/// one wrapper per node.
		/// </summary>
		public SqlProceduresReader SqlProceduresReader(List<Guid> guids) {
			List<SqlProcedureReader> rows=new List<SqlProcedureReader>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureReader",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlProcedureReader(node));
			};
			return new SqlProceduresReader(this,rows);
		}
		public SqlProcedureReader SqlProcedureReader(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureReader",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlProcedureReader(nodes[0]):null);
		}
		/// <summary>
		/// The info variant of reader procedures uses its own collection type,
		/// SqlProcedureReaderInfos, and its own kind literal.
		/// </summary>
		public SqlProcedureReaderInfos SqlProcedureReaderInfos(List<Guid> guids) {
			List<SqlProcedureReaderInfo> rows=new List<SqlProcedureReaderInfo>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureReaderInfo",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlProcedureReaderInfo(node));
			};
			return new SqlProcedureReaderInfos(this,rows);
		}
		public SqlProcedureReaderInfo SqlProcedureReaderInfo(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlProcedureReaderInfo",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlProcedureReaderInfo(nodes[0]):null);
		}
		/// <summary>
		/// Script lookups repeat the list form unchanged: one FindNodes call, one wrapper per node,
		/// and a collection that is never null.
		/// </summary>
		public SqlScripts SqlScripts(List<Guid> guids) {
			List<SqlScript> rows=new List<SqlScript>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScript",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlScript(node));
			};
			return new SqlScripts(this,rows);
		}
		public SqlScript SqlScript(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScript",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlScript(nodes[0]):null);
		}
		public SqlScriptInfos SqlScriptInfos(List<Guid> guids) {
			List<SqlScriptInfo> rows=new List<SqlScriptInfo>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptInfo",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlScriptInfo(node));
			};
			return new SqlScriptInfos(this,rows);
		}
		public SqlScriptInfo SqlScriptInfo(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptInfo",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlScriptInfo(nodes[0]):null);
		}
		/// <summary>
		/// NonQuery scripts are kept apart from plain scripts only by the kind literal passed to
		/// FindNodes.
		/// </summary>
		public SqlScriptsNonQuery SqlScriptsNonQuery(List<Guid> guids) {
			List<SqlScriptNonQuery> rows=new List<SqlScriptNonQuery>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptNonQuery",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlScriptNonQuery(node));
			};
			return new SqlScriptsNonQuery(this,rows);
		}
		public SqlScriptNonQuery SqlScriptNonQuery(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptNonQuery",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlScriptNonQuery(nodes[0]):null);
		}
		public SqlScriptNonQueryInfos SqlScriptNonQueryInfos(List<Guid> guids) {
			List<SqlScriptNonQueryInfo> rows=new List<SqlScriptNonQueryInfo>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptNonQueryInfo",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlScriptNonQueryInfo(node));
			};
			return new SqlScriptNonQueryInfos(this,rows);
		}
		public SqlScriptNonQueryInfo SqlScriptNonQueryInfo(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptNonQueryInfo",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlScriptNonQueryInfo(nodes[0]):null);
		}
		/// <summary>
		/// Reader scripts follow the same batch lookup; the caller's guids list is handed straight
		/// to FindNodes.
		/// </summary>
		public SqlScriptsReader SqlScriptsReader(List<Guid> guids) {
			List<SqlScriptReader> rows=new List<SqlScriptReader>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptReader",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlScriptReader(node));
			};
			return new SqlScriptsReader(this,rows);
		}
		/// <summary>
		/// An empty FindNodes result gives null here, so check the result before dereferencing it.
		/// </summary>
		public SqlScriptReader SqlScriptReader(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptReader",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlScriptReader(nodes[0]):null);
		}
		public SqlScriptReaderInfos SqlScriptReaderInfos(List<Guid> guids) {
			List<SqlScriptReaderInfo> rows=new List<SqlScriptReaderInfo>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptReaderInfo",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlScriptReaderInfo(node));
			};
			return new SqlScriptReaderInfos(this,rows);
		}
		public SqlScriptReaderInfo SqlScriptReaderInfo(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlScriptReaderInfo",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlScriptReaderInfo(nodes[0]):null);
		}
		/// <summary>
		/// Service lookups use "SqlService", and an empty result still builds a SqlServices with no
		/// rows.
		/// </summary>
		public SqlServices SqlServices(List<Guid> guids) {
			List<SqlService> rows=new List<SqlService>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlService",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlService(node));
			};
			return new SqlServices(this,rows);
		}
		public SqlService SqlService(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlService",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlService(nodes[0]):null);
		}
		/// <summary>
		/// Service info nodes form their own kind and their own lookup, separate from SqlService.
		/// </summary>
		public SqlServiceInfos SqlServiceInfos(List<Guid> guids) {
			List<SqlServiceInfo> rows=new List<SqlServiceInfo>();
			List<Node> nodes=WritableNodeSet.FindNodes("SqlServiceInfo",guids);
			foreach(Node node in nodes) {
				rows.Add(SqlServiceInfo(node));
			};
			return new SqlServiceInfos(this,rows);
		}
		public SqlServiceInfo SqlServiceInfo(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("SqlServiceInfo",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? SqlServiceInfo(nodes[0]):null);
		}
		/// <summary>
		/// States and the state-related kinds below reuse the same pair shape under their own kind
		/// names.
		/// </summary>
		public States States(List<Guid> guids) {
			List<State> rows=new List<State>();
			List<Node> nodes=WritableNodeSet.FindNodes("State",guids);
			foreach(Node node in nodes) {
				rows.Add(State(node));
			};
			return new States(this,rows);
		}
		public State State(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("State",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? State(nodes[0]):null);
		}
		/// <summary>
		/// Each StateColumn row comes from one returned node, in the order FindNodes returns them.
		/// </summary>
		public StateColumns StateColumns(List<Guid> guids) {
			List<StateColumn> rows=new List<StateColumn>();
			List<Node> nodes=WritableNodeSet.FindNodes("StateColumn",guids);
			foreach(Node node in nodes) {
				rows.Add(StateColumn(node));
			};
			return new StateColumns(this,rows);
		}
		public StateColumn StateColumn(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("StateColumn",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? StateColumn(nodes[0]):null);
		}
		/// <summary>
		/// Edges are fetched in one batch call; duplicates or gaps in guids are handled by
		/// FindNodes, not by this loop.
		/// </summary>
		public StateEdges StateEdges(List<Guid> guids) {
			List<StateEdge> rows=new List<StateEdge>();
			List<Node> nodes=WritableNodeSet.FindNodes("StateEdge",guids);
			foreach(Node node in nodes) {
				rows.Add(StateEdge(node));
			};
			return new StateEdges(this,rows);
		}
		public StateEdge StateEdge(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("StateEdge",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? StateEdge(nodes[0]):null);
		}
		/// <summary>
		/// Editors follow the same pattern, and the collection receives this rule set and the
		/// filled list.
		/// </summary>
		public StateEditors StateEditors(List<Guid> guids) {
			List<StateEditor> rows=new List<StateEditor>();
			List<Node> nodes=WritableNodeSet.FindNodes("StateEditor",guids);
			foreach(Node node in nodes) {
				rows.Add(StateEditor(node));
			};
			return new StateEditors(this,rows);
		}
		public StateEditor StateEditor(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("StateEditor",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? StateEditor(nodes[0]):null);
		}
		/// <summary>
		/// Evaluators are looked up under "StateEvaluator", one wrapper per returned node.
		/// </summary>
		public StateEvaluators StateEvaluators(List<Guid> guids) {
			List<StateEvaluator> rows=new List<StateEvaluator>();
			List<Node> nodes=WritableNodeSet.FindNodes("StateEvaluator",guids);
			foreach(Node node in nodes) {
				rows.Add(StateEvaluator(node));
			};
			return new StateEvaluators(this,rows);
		}
		public StateEvaluator StateEvaluator(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("StateEvaluator",new List<Guid>(new Guid[] { guid }));
			return (nodes.Count>0 ? StateEvaluator(nodes[0]):null);
		}
		/// <summary>
		/// Adding another kind means writing both methods with the same kind literal, plus a Node
		/// overload and a collection type whose constructor takes this rule set and a list of rows.
		/// </summary>
		public StorageModes StorageModes(List<Guid> guids) {
			List<StorageMode> rows=new List<StorageMode>();
			List<Node> nodes=WritableNodeSet.FindNodes("StorageMode",guids);
			foreach(Node node in nodes) {
				rows.Add(StorageMode(node));
			};
			return new StorageModes(this,rows);
		}
		public StorageMode StorageMode(Guid guid) {
			List<Node> nodes=WritableNodeSet.FindNodes("StorageMode",new List<Guid>(new Guid[] { guid }));
			// As with every single form here, a Guid that FindNodes does not return gives null,
			// and any extra nodes after the first are ignored.
			return (nodes.Count>0 ? StorageMode(nodes[0]):null);
		}
	}
}
