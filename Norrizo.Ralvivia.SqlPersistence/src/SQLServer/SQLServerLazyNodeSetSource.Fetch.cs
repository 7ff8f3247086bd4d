/*
 * Loads nodes of one kind from SQL Server. fetchNodes splits the requested guids into batches,
 * runs one parameterised SELECT on the kind's view per batch, and hands each row to buildComNode.
 * buildComNode turns a view row into a FullComNode by reading identity, parent or key-parent
 * links, field values and states from the row's columns. It records every child relation with a
 * null value, so children are loaded later. Both methods take the same transaction, which is used
 * to read kind metadata such as codes, fields and relations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.SqlPersistence.SQLServer
{
	public partial class SQLServerLazyNodeSetSource
	{
		#region Private functions

		/// <summary>
		/// Reads the rows of the given guids from the kind's view, at most maxNodesToLoadPerSQLRequest a
		/// request, and turns each into a FullComNode whose children are not loaded yet.
		/// </summary>
		private List<FullComNode> fetchNodes(Kind kind, List<Guid> guids, BaseTransaction transaction)
		{
			List<FullComNode> resultList = new List<FullComNode>();
			// Example with maxNodesToLoadPerSQLRequest of 100 and 250 guids: first takes 0, 100
			// and 200, giving requests of 100, 100 and 50 guids; an empty list runs no query and
			// returns an empty list.
			for (int first = 0; first < guids.Count; first += maxNodesToLoadPerSQLRequest)
			{
				// Each batch opens and disposes its own read-uncommitted connection, so rows may
				// reflect writes that other transactions have not committed.
				using (DbConnection dbConnection = GenericDataAccess.CreateReadUncommittedConnection())
				{
					List<Guid> guidsOfRequest = guids.GetRange(first, Math.Min(maxNodesToLoadPerSQLRequest, guids.Count - first));
					List<string> parameterNames = new List<string>();
					List<DbParameter> parameters = new List<DbParameter>();
					for (int i = 0; i < guidsOfRequest.Count; i++)
					{
						// Parameter names restart at @GUID0 in every batch, since each batch
						// builds its own command.
						parameterNames.Add("@GUID" + i);
						parameters.Add(SQLServerTools.GetDbParameter(guidsOfRequest[i], "@GUID" + i, GenericDataAccess));
					}
					// Only the view and column names are concatenated into the text; the guid
					// values travel as parameters.
					string sqlQuery = "SELECT * FROM " + SQLServerTools.GetBoxViewName(kind.GetCode(transaction))
						+ " WHERE " + SQLServerTools.GetBoxGUIDColumn() + " IN (" + SQLServerTools.ConcatWithComa(parameterNames) + ")";
					DbCommand command = GenericDataAccess.createDbCommand(dbConnection, sqlQuery, CommandType.Text);
					foreach (DbParameter parameter in parameters)
						command.Parameters.Add(parameter);
					using (DbDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// Rows come back in the database's order, not the order of guids, and
							// a guid with no row is simply absent from the result.
							resultList.Add(buildComNode(kind, reader, transaction));
						}
					}
				}
			}
			return resultList;
		}

		private FullComNode buildComNode(Kind kind, DbDataReader reader, BaseTransaction transaction)
		{
			FullComNode comNode = new FullComNode();
			Kind baseKind = kind.GetBaseKind(transaction);
			NodeSet nodeSet = kind.NodeSet;
			comNode.KindCode = kind.GetCode(transaction);
			// The row's own GUID is unwrapped with .Value, while parent and contributor GUIDs are
			// stored as GetGuid returns them.
			comNode.Guid = SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader).Value;
			comNode.Version = SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), reader);
			comNode.StringId = buildBasicPKString(baseKind, transaction, reader);

			// Tree and only kinds share the single-parent handling; a tree kind also carries its
			// key value.
			if (baseKind is TreeKind || baseKind is OnlyKind)
			{
				comNode.Type = baseKind is TreeKind ? ComNode.nodeType.Tree : ComNode.nodeType.Only;
				if (baseKind is TreeKind)
				{
					comNode.TreeKey = SQLServerTools.GetValue(SQLServerTools.GetTreeKeyColumnName(((TreeKind)baseKind).GetKey(transaction).GetCode(transaction)), reader);
				}
				Kind parentKind = baseKind is TreeKind ? ((TreeKind)baseKind).GetParentKind(transaction) : ((OnlyKind)baseKind).GetParentKind(transaction);
				comNode.ParentStringId = buildBasicParentPKString(baseKind, transaction);
				// Children of Root and iRoot have no parent column: their parent is the root or its iRoot node.
				if (parentKind.IsRoot)
				{
					// Example: a kind directly under Root gets the node set's root GUID as its
					// parent without reading any column.
					comNode.ParentGuid = nodeSet.Root.Guid;
					comNode.ParentKindCode = parentKind.GetCode(transaction);
				}
				else if (parentKind.GetCode(transaction) == "iRoot")
				{
					// The iRoot node is found as the root's child through iRoot's parent relation,
					// not read from the row.
					comNode.ParentGuid = nodeSet.Root.ChildNodeGuid(((OnlyKind)parentKind).GetParentRelation(transaction), transaction).Guid;
					comNode.ParentKindCode = parentKind.GetCode(transaction);
				}
				else
				{
					// Other parents come from the view's parent GUID and parent type columns,
					// named from the parent kind's code with an empty version.
					comNode.ParentGuid = SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn(parentKind.GetCode(transaction), ""), reader);
					comNode.ParentKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeParentColumn(parentKind.GetCode(transaction), ""), reader);
				}
			}
			else if (baseKind is HeapKind)
			{
				comNode.Type = ComNode.nodeType.Heap;
				// A heap node's contributor also serves as its parent, so code that walks
				// ParentGuid treats heap and tree nodes alike.
				comNode.ContributorGuid = SQLServerTools.GetGuid(SQLServerTools.GetContributorKeyColumn(), reader);
				comNode.ContributorKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeContributorColumn(), reader);
				comNode.ParentGuid = comNode.ContributorGuid;
				comNode.ParentKindCode = comNode.ContributorKindCode;
			}
			else
			{
				// Any base kind not matched above is treated as a link: it has no single parent,
				// so ParentGuid is Guid.Empty and the parents go into KeyParents, one per key kind
				// in the order KeyKinds gives.
				comNode.Type = ComNode.nodeType.Link;
				comNode.ParentGuid = Guid.Empty;
				List<ComKeyNode> keyParents = new List<ComKeyNode>();
				foreach (KeyKind keyKind in ((LinkKind)baseKind).KeyKinds[transaction])
				{
					string parenthoodCode = keyKind.ParenthoodKind.GetCode(transaction);
					string version = keyKind.GetVersion(transaction);
					// A key parent of root kind has no column to read and gets the root GUID, with
					// the parenthood code also used as its type.
					if (keyKind.ParenthoodKind.IsRoot)
						keyParents.Add(new ComKeyNode(nodeSet.Root.Guid, parenthoodCode, null, parenthoodCode, version));
					else
						keyParents.Add(new ComKeyNode(SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn(parenthoodCode, version), reader).Value,
							SQLServerTools.GetString(SQLServerTools.GetTypeParentColumn(parenthoodCode, version), reader), null, parenthoodCode, version));
				}
				comNode.KeyParents = keyParents.ToArray();
			}

			List<ComFieldValue> fieldValues = new List<ComFieldValue>();
			// One column per field of the kind itself is read, named from the field code.
			foreach (Field field in kind.Fields[transaction])
			{
				fieldValues.Add(new ComFieldValue(field, SQLServerTools.GetValue(SQLServerTools.GetFieldColumnName(field.GetCode(transaction)), reader), transaction));
			}
			comNode.FieldValues = fieldValues.ToArray();

			// A state without a value (Guid.Empty) is left out, as ComNode leaves out a null state.
			List<ComStateNode> stateNodes = new List<ComStateNode>();
			foreach (StateGuid stateGuid in getStateNodesFromDB(kind, reader, transaction))
			{
				if (stateGuid.Guid != Guid.Empty)
				{
					// The state's type comes from its own type column in the row, beside the GUID
					// that getStateNodesFromDB gave.
					stateNodes.Add(new ComStateNode(stateGuid.State.GetStateKind(transaction).GetCode(transaction), stateGuid.State.GetVersion(transaction), null, stateGuid.Guid,
						SQLServerTools.GetString(SQLServerTools.GetTypeStateColumnName(stateGuid.State.GetCode(transaction)), reader)));
				}
			}
			comNode.StateNodes = stateNodes.ToArray();

			// The children stay unloaded (null): they are fetched on demand.
			foreach (IKindRelation relation in kind.GetAllChildrenRelations(true, transaction))
			{
				comNode.Children[ComKindRelation.FromKindRelation(relation, transaction)] = null;
			}
			return comNode;
		}

		#endregion
	}
}
