/*
 * Loads complete nodes from SQL Server views on demand. Each request is turned into lists of row
 * guids grouped by kind, and each list is handed to the per-kind fetchNodes overload that takes
 * Guids inside a transaction on the node set. A request can be a list of node guids, a whole kind,
 * a parent plus a relation, or a unique key or attribute value. All queries read through
 * read-uncommitted connections obtained from GenericDataAccess. The relation path also fills a
 * childrenByParents map from each parent guid to its child ComNodeGuids while gathering rows.
 * Field values are bound as the @Value parameter, while guids are embedded in the SQL text as
 * quoted literals.
 */
#region

#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

#endregion

#endregion

using Attribute=Norrizo.Ralvivia.Data.Attribute;

namespace Norrizo.Ralvivia.SqlPersistence.SQLServer
{
	public partial class SQLServerLazyNodeSetSource : DatabaseLazyNodeSetSource
	{
		#region Constructors

		/// <summary>
		/// Every connection, reader and command used below comes from the GenericDataAccess passed
		/// to the base class here.
		/// </summary>
		public SQLServerLazyNodeSetSource(GenericDataAccess genericDataAccess)
			: base(genericDataAccess)
		{
		}

		#endregion

		#region Public functions

		//100 is a relatively conservative number, it could be a lot bigger but memory considerations might be important + require even more tests
		private const int maxNodesToLoadPerSQLRequest=100;

		/// <summary>
		/// An empty input returns an empty array without opening a transaction. Otherwise each
		/// distinct Kind costs one per-kind fetch, so the result order follows the kind groups
		/// rather than the input order.
		/// </summary>
		public override FullComNode[] FetchNodes(List<NodeGuid> nodesToLoad)
		{
			List<FullComNode> resultList=new List<FullComNode>();
			if(nodesToLoad.Count>0)
			{
				// The transaction is opened on the first guid's node set, and every kind in the
				// list is fetched through it.
				using(ReadableUsableTransaction lazyTransaction=new ReadableUsableTransaction(nodesToLoad[0].Kind.NodeSet))
				{
					// A single guid skips the grouping dictionary and goes straight to a
					// one-element Guid list.
					if (nodesToLoad.Count == 1)
					{
						List<Guid> guidsToFetch = new List<Guid>();
						guidsToFetch.Add(nodesToLoad[0].Guid);
						resultList.AddRange(fetchNodes(nodesToLoad[0].Kind, guidsToFetch, lazyTransaction));
					}
					else
					{
						// Example: [a(K1), b(K2), c(K1)] groups into K1→[a,c] and K2→[b], giving
						// two per-kind fetches instead of three. Duplicate guids stay in their
						// group.
						Dictionary<Kind, List<NodeGuid>> kindToGuids = new Dictionary<Kind, List<NodeGuid>>();
						foreach (NodeGuid currentGuid in nodesToLoad)
						{
							if (!kindToGuids.ContainsKey(currentGuid.Kind))
							{
								kindToGuids[currentGuid.Kind] = new List<NodeGuid>();
							}
							kindToGuids[currentGuid.Kind].Add(currentGuid);
						}
						foreach (Kind currentKind in kindToGuids.Keys)
						{
							// A one-entry group is looked up again in the input list with IndexOf,
							// which returns the first equal element, so the same Guid as the
							// group's only entry is fetched.
							if (kindToGuids[currentKind].Count == 1)
							{
								int indexOfNodeGuid =
									nodesToLoad.IndexOf(kindToGuids[currentKind][0]);
								List<Guid> guidsToFetch = new List<Guid>();
								guidsToFetch.Add(nodesToLoad[indexOfNodeGuid].Guid);
								resultList.AddRange(fetchNodes(currentKind, guidsToFetch, lazyTransaction));
							}
							else
							{
								// Larger groups go through the NodeGuid-list adapter below, which
								// reduces them to plain Guids.
								resultList.AddRange(fetchNodes(currentKind, kindToGuids[currentKind], lazyTransaction));
							}
						}
					}
				}
			}
			return resultList.ToArray();
		}
		
		/// <summary>
		/// Loads every node of a kind that is not loaded yet. It reads all rows of the kind's view,
		/// keeps only the guids whose NodeGuid is not loaded in the lazy-loading transaction, and
		/// passes them to the list overload. If every node is already loaded, the result is an
		/// empty array.
		/// </summary>
		public override FullComNode[] FetchNodes(Kind kind)
		{
			using (DbConnection dbConnection = GenericDataAccess.CreateReadUncommittedConnection())
			{
                using (BaseTransaction transaction = kind.NodeSet.CreateLazyLoadingTransaction())
				{
					string sqlQuery = "SELECT * FROM " + SQLServerTools.GetBoxViewName(kind.GetCode(transaction));
					using (DbDataReader reader = GenericDataAccess.GetReader(dbConnection, sqlQuery))
					{
						List<NodeGuid> nodesToFetch = new List<NodeGuid>();
						//we use the reading of the dataset here, which implies loading everything at once but this is the only way to have a 
						//robust algorithm for fetching all the kinds
						//The dataset should therefore not be huge...
						while (reader.Read())
						{
							// Nullable .Value throws InvalidOperationException if a row's GUID
							// column is NULL.
							Guid currentGUID = SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader).Value;
							NodeGuid currentNodeGuid = NodeGuid.Get(currentGUID, kind, transaction);
							if(!currentNodeGuid.IsLoaded(transaction))
							{
								nodesToFetch.Add(currentNodeGuid);
							}
						}

						// The list overload opens its own ReadableUsableTransaction while this
						// reader, connection and lazy transaction are still open.
						return FetchNodes(nodesToFetch);
					}
				}
			}
		}

		/// <summary>
		/// The childrenByParents map is created here and dropped afterwards, so the caller receives
		/// only the child nodes, not the parent-to-child links.
		/// </summary>
		public override FullComNode[] FetchNodes(NodeGuid parentNodeGuid, IKindRelation relation)
		{
			List<Guid> parentGuids = new List<Guid>();
			parentGuids.Add(parentNodeGuid.Guid);
			Dictionary<Guid, List<ComNodeGuid>> childrenByParents = new Dictionary<Guid, List<ComNodeGuid>>();
			return fetchNodes(parentGuids, relation, childrenByParents, parentNodeGuid.Kind.NodeSet);
		}

		public override FullComNode[] FetchNode(TreeKind treeKind, NodeGuid parentNodeGuid, object key)
		{
			using (DbConnection dbConnection = GenericDataAccess.CreateReadUncommittedConnection())
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeKind.NodeSet))
				{
					string sqlQuery = "SELECT " + SQLServerTools.GetBoxGUIDColumn() + "," + SQLServerTools.GetBoxTypeColumn();
					sqlQuery += " FROM " + SQLServerTools.GetBoxViewName(treeKind.GetCode(transaction));
					sqlQuery += " WHERE ";
					// When the parent kind is the root, the parent condition is left out, so the
					// key alone selects the row.
					if (!treeKind.GetParentKind(transaction).IsRoot)
					{
						sqlQuery += SQLServerTools.GetBoxGUIDParentColumn(treeKind.GetParentKind(transaction).GetCode(transaction), "") + "= '" + parentNodeGuid.Guid + "'";
						sqlQuery += " AND ";
					}
					sqlQuery += SQLServerTools.GetBoxTreeKeyColumnName(treeKind.GetKey(transaction).GetCode(transaction)) + "=@Value";
					using (DbDataReader reader = getReader(dbConnection, sqlQuery, key))
					{
						while (reader.Read())
						{
							Guid currentGUID = SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader).Value;
							string currentKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeColumn(), reader);
							Kind currentKind = treeKind.NodeSet.FindKind(currentKindCode, transaction);
							List<Guid> guidsToFetch = new List<Guid>();
							guidsToFetch.Add(currentGUID);
							// The method returns on the first row, so if a key matches several
							// rows, only the first row's node is fetched.
							return fetchNodes(currentKind, guidsToFetch, transaction).ToArray();
						}
					}
				}
			}
			return new FullComNode[0];
		}

		public override FullComNode[] FetchNode(Attribute uniqueInKindAttribute, object value)
		{
			using (DbConnection dbConnection = GenericDataAccess.CreateReadUncommittedConnection())
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(uniqueInKindAttribute.Kind.NodeSet))
				{
					string sqlQuery = "SELECT " + SQLServerTools.GetBoxGUIDColumn() + "," + SQLServerTools.GetBoxTypeColumn();
					sqlQuery += " FROM " + SQLServerTools.GetBoxViewName(uniqueInKindAttribute.Kind.GetCode(transaction));
					sqlQuery += " WHERE ";

					if (uniqueInKindAttribute is Field)
					{
						sqlQuery += SQLServerTools.GetBoxFieldColumnName(uniqueInKindAttribute.GetCode(transaction)) + "=@Value";
					}
					else //state
					{
						Guid state = ((NodeGuid)value).Guid;
						sqlQuery += SQLServerTools.GetBoxStateColumnName(uniqueInKindAttribute.GetCode(transaction)) + "= '" + state + "'";
					}

					// The reader must match the WHERE branch above: only the field query contains
					// @Value, and the state query has no parameter to bind.
					using (DbDataReader reader = (uniqueInKindAttribute is Field) ? getReader(dbConnection, sqlQuery, value) : GenericDataAccess.GetReader(dbConnection, sqlQuery))
					{
						while (reader.Read())
						{
							Guid currentGUID = SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader).Value;
							string currentKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeColumn(), reader);
							// The kind is resolved from the row's type code, which may differ from
							// the attribute's kind that names the view.
							Kind currentKind = uniqueInKindAttribute.Kind.NodeSet.FindKind(currentKindCode, transaction);
							List<Guid> guidsToFetch = new List<Guid>();
							guidsToFetch.Add(currentGUID);
							return fetchNodes(currentKind, guidsToFetch, transaction).ToArray();
						}
					}
				}
			}
			return new FullComNode[0];
			
		}

		/// <summary>
		/// Same lookup as by unique attribute, but limited to one parent. The view comes from the
		/// attribute's kind and the parent column from the relation's parent kind. Unlike the
		/// tree-key lookup, the parent condition is always added, with no root check.
		/// </summary>
		public override FullComNode[] FetchNode(
			NodeGuid parentNodeGuid,
			IKindRelation parentRelation,
			Attribute uniqueInParentAttribute,
			object value)
		{
			using (DbConnection dbConnection = GenericDataAccess.CreateReadUncommittedConnection())
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(parentNodeGuid.Kind.NodeSet))
				{
					string sqlQuery = "SELECT " + SQLServerTools.GetBoxGUIDColumn() + "," + SQLServerTools.GetBoxTypeColumn();
					sqlQuery += " FROM " + SQLServerTools.GetBoxViewName(uniqueInParentAttribute.Kind.GetCode(transaction));
					sqlQuery += " WHERE ";
					sqlQuery += SQLServerTools.GetBoxGUIDParentColumn(parentRelation.GetParentKind(transaction).GetCode(transaction), "") + "= '" + parentNodeGuid.Guid + "'";
					sqlQuery += " AND ";

					if (uniqueInParentAttribute is Field)
					{
						sqlQuery += SQLServerTools.GetBoxFieldColumnName(uniqueInParentAttribute.GetCode(transaction)) + "=@Value";
					}
					else //state
					{
						Guid state = ((NodeGuid)value).Guid;
						sqlQuery += SQLServerTools.GetBoxStateColumnName(uniqueInParentAttribute.GetCode(transaction)) + "= '" + state + "'";
					}

					using (DbDataReader reader = (uniqueInParentAttribute is Field) ? getReader(dbConnection, sqlQuery, value) : GenericDataAccess.GetReader(dbConnection, sqlQuery))
					{
						while (reader.Read())
						{
							Guid currentGUID = SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader).Value;
							string currentKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeColumn(), reader);
							Kind currentKind = uniqueInParentAttribute.Kind.NodeSet.FindKind(currentKindCode, transaction);
							List<Guid> guidsToFetch = new List<Guid>();
							guidsToFetch.Add(currentGUID);
							return fetchNodes(currentKind, guidsToFetch, transaction).ToArray();
						}
					}
				}
			}
			return new FullComNode[0];
		}

		/// <summary>
		/// Maps each guid to its type code using one query that ORs the guid conditions over the
		/// kind's view. A guid with no row in that view is simply absent from the result.
		/// </summary>
		public override Dictionary<Guid, string> FindKinds(string kindCode, List<Guid> guids)
		{
			Dictionary<Guid, string> kindCodesByGuid = new Dictionary<Guid, string>();

			using (DbConnection dbConnection = GenericDataAccess.CreateReadUncommittedConnection())
			{
				string sqlQuery = "SELECT * FROM " + SQLServerTools.GetBoxViewName(kindCode);
				sqlQuery += " WHERE ";
				StringBuilder conditionString = new StringBuilder("");
				foreach (Guid currentGuid in guids)
				{
					if (conditionString.Length > 0)
					{
						//not the first one
						conditionString.Append(" OR ");
					}
					// Example: for guids g1 and g2 the condition becomes "<guid column> = 'g1' OR
					// <guid column> = 'g2'".
					conditionString.Append(SQLServerTools.GetBoxGUIDColumn() + " = '" + currentGuid + "'");
				}
				sqlQuery += conditionString.ToString();

				using (DbDataReader reader = GenericDataAccess.GetReader(dbConnection, sqlQuery))
				{
					while (reader.Read())
					{
						Guid currentGUID = SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader).Value;
						string currentKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeColumn(), reader);
						kindCodesByGuid.Add(currentGUID, currentKindCode);
					}
					reader.Dispose();
				}
			}

			return kindCodesByGuid;
		}
		#endregion

		#region Private functions

		/// <summary>
		/// Runs the query with the value looked up as its @Value parameter, as the writer stores it, so that
		/// dates, decimals or bools are compared as they are, whatever the culture.
		/// </summary>
		private DbDataReader getReader(DbConnection dbConnection, string sqlQuery, object value)
		{
			// The caller owns the returned reader and disposes it through its using block. The
			// parameter object is built by SQLServerTools.GetDbParameter from the raw value.
			DbCommand command = GenericDataAccess.createDbCommand(dbConnection, sqlQuery, CommandType.Text);
			command.Parameters.Add(SQLServerTools.GetDbParameter(value, "@Value", GenericDataAccess));
			return command.ExecuteReader();
		}

		/// <summary>
		/// Chooses the child view and parent column from the relation's runtime type. Contributor
		/// goes through the heap kind's contributor list. TreeParentRelation and OnlyParentRelation
		/// use the child kind's view and the parent kind's GUID column. KeyKind uses the link
		/// kind's view and a parenthood column qualified by version. State uses the heap kind's
		/// view, where the state column holds the parent guid. Any other type throws
		/// ArgumentException.
		/// </summary>
		private FullComNode[] fetchNodes(
			IEnumerable<Guid> parentGuids, IKindRelation relation, Dictionary<Guid, List<ComNodeGuid>> childrenByParents, NodeSet nodeSet)
		{
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
			{
				if (relation is Contributor)
				{
					ContributorList contributorList = ((Contributor)(IKindRelation)relation).HeapKind.GetContributorKinds(transaction);
					return fetchNodes(parentGuids, contributorList, childrenByParents, nodeSet,transaction).ToArray();
				}

				if (relation is TreeParentRelation)
				{
					TreeParentRelation theRelation = (TreeParentRelation)(IKindRelation)relation;
					Kind childKind = theRelation.ChildKind;
					string childView = SQLServerTools.GetBoxViewName(childKind.GetCode(transaction));
				
					string parentColumn = null;
					// A root parent leaves parentColumn null. The query is then unfiltered, and
					// every row is recorded under nodeSet.Root.Guid.
					if (!theRelation.GetParentKind(transaction).IsRoot)
					{
						parentColumn = SQLServerTools.GetGUIDParentColumn(theRelation.GetParentKind(transaction).GetCode(transaction),"");
					}

					return fetchNodes(nodeSet, parentGuids, childView, parentColumn, childrenByParents, transaction).ToArray();
				}

				if (relation is OnlyParentRelation)
				{
					OnlyParentRelation theRelation = (OnlyParentRelation)(IKindRelation)relation;
					Kind childKind = theRelation.ChildKind;
					string childView = SQLServerTools.GetBoxViewName(childKind.GetCode(transaction));

					string parentColumn = null;
					if (!theRelation.GetParentKind(transaction).IsRoot)
					{
						parentColumn = SQLServerTools.GetGUIDParentColumn(theRelation.GetParentKind(transaction).GetCode(transaction),"");
					}

					return fetchNodes(nodeSet, parentGuids, childView, parentColumn, childrenByParents, transaction).ToArray();
				}

				if (relation is KeyKind)
				{
					KeyKind theRelation = (KeyKind)(IKindRelation)relation;
					Kind childKind = theRelation.LinkKind;
					string childView = SQLServerTools.GetBoxViewName(childKind.GetCode(transaction));

					string parentColumn = null;
					if (!theRelation.ParenthoodKind.IsRoot)
					{
						// The relation's version is passed as the column suffix here, whereas the
						// tree and only relations pass "".
						parentColumn = SQLServerTools.GetGUIDParentColumn(theRelation.ParenthoodKind.GetCode(transaction), theRelation.GetVersion(transaction));
					}

					return fetchNodes(nodeSet, parentGuids, childView, parentColumn, childrenByParents, transaction).ToArray();
				}
				if (relation is State)
				{
					// For a state, the "children" are the heap kind's nodes whose state column
					// equals one of the given parent guids. Casting to Property gives access to
					// its Kind and code.
					State theState = (State)(IKindRelation)relation;
					Kind heapKind = ((Property)theState).Kind;
					string childView = SQLServerTools.GetBoxViewName(heapKind.GetCode(transaction));
					string state = SQLServerTools.GetStateColumnName(((Property)theState).GetCode(transaction));

					return fetchNodes(nodeSet, parentGuids, childView, state, childrenByParents, transaction).ToArray();
				}

				throw new ArgumentException("Unhandled type of KindRelation");
			}
		}
		
		/// <summary>
		/// Works in two phases. First, one query over the child view collects guids by type code
		/// and records each parent→child link. Second, it runs one per-kind fetch per type code.
		/// Example: parent P with rows (c1,A), (c2,B), (c3,A) gives A:[c1,c3] and B:[c2], adds
		/// three entries to childrenByParents[P], and makes two fetches.
		/// </summary>
		private List<FullComNode> fetchNodes(NodeSet nodeSet, IEnumerable<Guid> parentGuids, string childView, string parentColumn, Dictionary<Guid, List<ComNodeGuid>> childrenByParents, BaseTransaction transaction)
		{
			List<FullComNode> finalNodes = new List<FullComNode>();
			Dictionary<string, List<Guid>> guidsToLoadByKind = new Dictionary<string, List<Guid>>();
			using (DbConnection dbConnection = GenericDataAccess.CreateReadUncommittedConnection())
			{
				string sqlQuery = "SELECT * FROM " + childView;
				// A null column means the root case, so no WHERE clause is added and every row of
				// the view is read.
				if (parentColumn != null)
				{
					sqlQuery += " WHERE ";
					StringBuilder conditionString = new StringBuilder("");
					foreach (Guid currentParentGuid in parentGuids)
					{
						if (conditionString.Length > 0)
						{
							//not the first one
							conditionString.Append(" OR ");
						}
						// The column name is bracketed for the SQL text, while the parent guid is
						// read back from the row using the unbracketed name.
						conditionString.Append(SQLServerTools.BoxBracket(parentColumn) + " = '" + currentParentGuid + "'");
					}
					sqlQuery += conditionString;
				}
				using (DbDataReader reader = GenericDataAccess.GetReader(dbConnection, sqlQuery))
				{
					while (reader.Read())
					{
						Guid currentGUID = SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader).Value;
						string currentKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeColumn(), reader);
						if (!guidsToLoadByKind.ContainsKey(currentKindCode))
						{
							//we want to store the guids by kind so that we don't have to open a dataset for each node (we will be able to uses one single
							//dataset per kind of node to get the guids...)
							guidsToLoadByKind[currentKindCode] = new List<Guid>();
						}
						guidsToLoadByKind[currentKindCode].Add(currentGUID);
						//now we want to keep track of the relationship: which guids have been found with which guid as a parent...
						Guid realParentGuid = (parentColumn == null) ? nodeSet.Root.Guid : SQLServerTools.GetGuid(parentColumn, reader).Value;
						if (!childrenByParents.ContainsKey(realParentGuid))
						{
							childrenByParents[realParentGuid] = new List<ComNodeGuid>();
						}
						childrenByParents[realParentGuid].Add(new ComNodeGuid(currentGUID,currentKindCode,""));
					}
				}
			}

			// This phase runs after the connection is closed, resolving each type code to a Kind
			// within the passed transaction.
			foreach (string currentKindCode in guidsToLoadByKind.Keys)
			{
				if (guidsToLoadByKind[currentKindCode].Count > 0)
				{
					Kind currentKind= nodeSet.FindKind(currentKindCode, transaction);
					finalNodes.AddRange(fetchNodes(currentKind, guidsToLoadByKind[currentKindCode], transaction));
				}
			}
			return finalNodes;

		}

		/// <summary>
		/// Contributor variant of the two-phase load. It selects the guid, type and contributor-key
		/// columns from the heap kind's view, filtered by contributor key equal to any parent guid.
		/// Here the per-kind fetches run while the connection is still open.
		/// </summary>
		private List<FullComNode> fetchNodes(IEnumerable<Guid> parentGuids, ContributorList contributorList, Dictionary<Guid, List<ComNodeGuid>> childrenByParents, NodeSet nodeSet,BaseTransaction transaction)
		{
			List<FullComNode> finalNodes = new List<FullComNode>();
			Dictionary<string, List<Guid>> guidsToLoadByKind = new Dictionary<string, List<Guid>>();
			using (DbConnection dbConnection = GenericDataAccess.CreateReadUncommittedConnection())
			{
				string heapCode=((Kind)contributorList.HeapKind).GetCode(transaction);
				string sqlQuery ="SELECT "+SQLServerTools.GetBoxGUIDColumn()+","+SQLServerTools.GetTypeColumn()+","+SQLServerTools.GetBoxContributorKeyColumn();
				sqlQuery+=" FROM " + SQLServerTools.GetBoxViewName(heapCode);
				sqlQuery += " WHERE ";
				string parentColumn = SQLServerTools.GetBoxContributorKeyColumn();
				StringBuilder conditionString = new StringBuilder("");
				foreach (Guid currentParentGuid in parentGuids)
				{
					if (conditionString.Length > 0)
					{
						//not the first one
						conditionString.Append(" OR ");
					}
					conditionString.Append(parentColumn + " = '" + currentParentGuid + "'");
				}
				sqlQuery += conditionString;
				using (DbDataReader reader = GenericDataAccess.GetReader(dbConnection, sqlQuery))
				{
					while (reader.Read())
					{
						Guid currentGUID = SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader).Value;
						string currentKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeColumn(), reader);
						if (!guidsToLoadByKind.ContainsKey(currentKindCode))
						{
							//we want to store the guids by kind so that we don't have to open a dataset for each node (we will be able to uses one single
							//dataset per kind of node to get the guids...)
							guidsToLoadByKind[currentKindCode] = new List<Guid>();
						}
						guidsToLoadByKind[currentKindCode].Add(currentGUID);
						//now we want to keep track of the relationship: which guids have been found with which guid as a parent...
						Guid realParentGuid = SQLServerTools.GetGuid(SQLServerTools.GetContributorKeyColumn(), reader).Value;
						if (!childrenByParents.ContainsKey(realParentGuid))
						{
							childrenByParents[realParentGuid] = new List<ComNodeGuid>();
						}
						childrenByParents[realParentGuid].Add(new ComNodeGuid(currentGUID,currentKindCode,""));
					}
				}

				foreach (string currentKindCode in guidsToLoadByKind.Keys)
				{
					if (guidsToLoadByKind[currentKindCode].Count > 0)
					{
						Kind currentKind = nodeSet.FindKind(currentKindCode,transaction);
						finalNodes.AddRange(fetchNodes(currentKind, guidsToLoadByKind[currentKindCode],transaction));
					}
				}
			}
			return finalNodes;
		}

		/// <summary>
		/// Converts NodeGuids to their Guids in input order, so kind-grouped NodeGuid lists can use
		/// the Guid-based fetch.
		/// </summary>
		private List<FullComNode> fetchNodes(Kind kind, List<NodeGuid> nodesToLoad, BaseTransaction transaction)
		{
			List<Guid> guidsToFetch=new List<Guid>();
			foreach(NodeGuid nodeToLoad in nodesToLoad)
			{
				guidsToFetch.Add(nodeToLoad.Guid);
			}
			return fetchNodes(kind, guidsToFetch, transaction);
		}

		/// <summary>
		/// Produces one StateGuid per state of the kind, in the order of kind.States, reading each
		/// state's column from the current row. A NULL column becomes Guid.Empty, so the list
		/// length always equals the state count.
		/// </summary>
		private List<StateGuid> getStateNodesFromDB(Kind kind, DbDataReader nodeReader, BaseTransaction transaction)
		{
			List<StateGuid> stateGuids = new List<StateGuid>();
			foreach (State currentState in kind.States[transaction])
			{
				Guid? stateValue = SQLServerTools.GetGuid(SQLServerTools.GetStateColumnName(currentState.GetCode(transaction)), nodeReader);
				if (stateValue.HasValue)
				{
					stateGuids.Add(new StateGuid(currentState,stateValue.Value));
				}
				else
				{
					stateGuids.Add(new StateGuid(currentState, Guid.Empty));
				}
			}
			return stateGuids;
		}

		/// <summary>
		/// Builds a label of the form code(key). Example: a tree kind with code X and key column
		/// value 42 gives "X(42)", and a non-tree kind gives "X()".
		/// </summary>
		private string buildBasicPKString(Kind kind, BaseTransaction transaction, DbDataReader reader)
		{
			string pkString = kind.GetCode(transaction) + "(";
			if (kind is TreeKind)
			{
				pkString += SQLServerTools.GetValue(SQLServerTools.GetTreeKeyColumnName(((TreeKind)kind).GetKey(transaction).GetCode(transaction)), reader);
			}
			pkString += ")";
			return pkString;
		}
		
		/// <summary>
		/// Returns "&lt;parent kind code&gt;(unknown)" for tree and only kinds, which both reach
		/// the code through their parent relation. Any other kind returns null.
		/// </summary>
		private string buildBasicParentPKString(Kind kind, BaseTransaction transaction)
		{
			if (kind is TreeKind)
			{
				return ((TreeKind)kind).GetParentRelation(transaction).GetParentKind(transaction).GetCode(transaction) + "(unknown)";
			}

			if (kind is OnlyKind)
			{
				return ((OnlyKind)kind).GetParentRelation(transaction).GetParentKind(transaction).GetCode(transaction) + "(unknown)";
			}
			//else...
			return null;
		}
		#endregion
	}
}
