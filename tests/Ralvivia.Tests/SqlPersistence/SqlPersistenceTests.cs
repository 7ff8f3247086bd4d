/*
 * Checks that a rule-set structure node set survives being saved into a PostgreSQL database and
 * read back. xUnit makes a new instance for each test, so each test gets its own uniquely named
 * database: the constructor creates it and Dispose drops it, both through admin. Structure builds
 * the node set that each test saves. describe reduces a node set to a sorted list of kinds with
 * their node counts, headed by the service name, so two node sets compare with one equality
 * assertion. LocalServerDatabaseTests reuses server, admin, Structure and describe.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using ConstraintsGraph = Norrizo.Ralvivia.RuleSetConstraints.ConstraintsGraph;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.SqlPersistence;
using Norrizo.Ralvivia.SqlPersistence.SQLServer;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetProcessor;
using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>
	/// Saves the rule-set structure (018) as a node set into a database of its own and reads it back, on PostgreSQL through the
	/// SQL Server stand-in (registered as SqlClientOnPostgreSql in the test App.config). The server comes from
	/// RALVIVIA_PG, by default the loopback role that .ci/run creates.
	/// </summary>
	public class SqlPersistenceTests : IDisposable
	{
		/// <summary>
		/// Invariant name that DbProviderFactories resolves in admin and that GenericDataAccess
		/// receives; it has to match a registered provider.
		/// </summary>
		private const string Provider = "SqlClientOnPostgreSql";
		/// <summary>
		/// Holds no Database part; every caller appends ";Database=..." to pick the target
		/// database.
		/// </summary>
		internal static readonly string server = Environment.GetEnvironmentVariable("RALVIVIA_PG") ?? "Host=127.0.0.1;Username=ralvivia;Password=ralvivia";
		/// <summary>
		/// The "N" format gives 32 hex digits without hyphens, so the name stays a plain unquoted
		/// identifier in CREATE and DROP.
		/// </summary>
		private readonly string database = "ralvivia_022_" + Guid.NewGuid().ToString("N");

		public SqlPersistenceTests()
		{
			admin("CREATE DATABASE " + database);
		}

		public void Dispose()
		{
			// WITH (FORCE) ends connections still held open, for example pooled ones from the
			// test, which would otherwise block the drop.
			admin("DROP DATABASE IF EXISTS " + database + " WITH (FORCE)");
		}

		[Fact]
		public void SavedNodeSetIsBuiltBackWithItsKindsAndNodes()
		{
			NodeSet nodeSet = Structure();
			using (GenericDataAccess access = new GenericDataAccess(server + ";Database=" + database, Provider))
			{
				// The new database reports empty, so the later IsEmpty check shows that the save
				// wrote something.
				Assert.True(access.IsEmpty);
				using (SQLServerMirroring mirroring = new SQLServerMirroring(access))
					mirroring.SaveNodeSetInDB(nodeSet, true);
				Assert.False(access.IsEmpty);

				NodeSet loaded;
				using (SQLServerMirroring mirroring = new SQLServerMirroring(access))
					loaded = mirroring.BuildNodeSetFromDB(LazyLoadingParams.Default);
				// Compares only the service name and the node count per kind, not field values.
				Assert.Equal(describe(nodeSet), describe(loaded));

				// A node read on demand comes back with its kind, key and version.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(loaded))
				{
					TreeNode node = (TreeNode)loaded.FindKind("Kind", transaction).GetAllNodes(transaction)[0];
					// FetchNodes reads the node's row straight from the database by its NodeGuid,
					// apart from the node set built above.
					FullComNode[] fetched = new SQLServerLazyNodeSetSource(access).FetchNodes(new List<NodeGuid> { NodeGuid.Get(node, transaction) });
					Assert.Single(fetched);
					Assert.Equal(node.GetKind(transaction).GetCode(transaction), fetched[0].KindCode);
					Assert.Equal(node.GetKey(transaction), fetched[0].TreeKey);
					Assert.Equal(node.Version, fetched[0].Version);
				}
			}
		}

		[Fact]
		public void ErasedDatabaseIsEmptyAndTakesTheNodeSetAgain()
		{
			NodeSet nodeSet = Structure();
			using (GenericDataAccess access = new GenericDataAccess(server + ";Database=" + database, Provider))
			{
				using (SQLServerMirroring mirroring = new SQLServerMirroring(access))
					mirroring.SaveNodeSetInDB(nodeSet, true);
				// After Erase the same database must report empty and accept a full save again.
				access.Erase();
				Assert.True(access.IsEmpty);
				using (SQLServerMirroring mirroring = new SQLServerMirroring(access))
				{
					mirroring.SaveNodeSetInDB(nodeSet, true);
					// describe puts the "name:" line at index 0, so this checks that the stored
					// informations carry "Atlas".
					Assert.Equal(describe(nodeSet)[0], "name:" + mirroring.LoadInformations().ServiceName);
				}
			}
		}

		[Fact]
		public void NodeIsFetchedByTheDateOfAField()
		{
			NodeSet nodeSet = Structure();
			using (GenericDataAccess access = new GenericDataAccess(server + ";Database=" + database, Provider))
			{
				using (SQLServerMirroring mirroring = new SQLServerMirroring(access))
					mirroring.SaveNodeSetInDB(nodeSet, true);
				// The built-in access's creation date (the time it was made, finer than a millisecond) is looked up as it was saved.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
				{
					Kind accessKind = nodeSet.FindKind("Access", transaction);
					Field creationDate = accessKind.Fields["CreationDate", transaction];
					Node node = accessKind.GetAllNodes(transaction)[0];
					// The node is looked up by the value of its CreationDate field; finding the
					// same Guid shows the stored timestamp matches the in-memory one at its full
					// precision.
					FullComNode[] fetched = new SQLServerLazyNodeSetSource(access).FetchNode(creationDate, node.GetValue(creationDate, transaction));
					Assert.Equal(node.Guid, Assert.Single(fetched).Guid);
				}
			}
		}

		[Fact]
		public void UserViewTakesNoParentColumnForAKindUnderTheRoot()
		{
			NodeSet nodeSet = Structure();
			using (WritableNodeSet writableNodeSet = new WritableNodeSet(new LocalWriter(nodeSet)))
			{
				writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
				using (TypedRuleSet ruleSet = new TypedRuleSet(writableNodeSet, null))
				{
					GetterExpressionsLoader.LoadAndParse(ruleSet, ErrorBehavior.ThrowError);
					Norrizo.Ralvivia.TypedRuleSet.BaseStringTreeKind planet;
					using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
					{
						// Default values are parsed before the kind is inserted, in the same
						// transaction.
						DefaultValuesParser.Parse(writableNodeSet, ruleSet.ExpressionParser, t, ErrorBehavior.ThrowError);
						planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
						t.Commit();
					}
					// The table of a kind under the root has no parent GUID column, so the view selects none.
					object[] arguments = { null, new Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, string> { { planet, "t0" } }, planet, "", "" };
					typeof(SQLServerTools).GetMethod("getUserViewParentGui", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
					Assert.Equal("", arguments[3]);
				}
			}
		}

		/// <summary>
		/// The rule-set structure with its constraints computed (the first steps of a new solution), named "Atlas".
		/// </summary>
		internal static NodeSet Structure()
		{
			// Constraints start off here and are computed explicitly by ConstraintsGraph once the
			// structure is committed.
			NodeSet nodeSet = new NodeSet("", ConstraintsMode.None);
			using (WritableUsableTransaction transaction = new WritableUsableTransaction(nodeSet))
			{
				// The constructor fills the node set inside the transaction; the object itself is
				// not kept.
				new RuleSetStructure(nodeSet, transaction);
				transaction.CheckConstraints();
				transaction.Commit();
			}
			using (Transaction transaction = nodeSet.CreateTransaction(null))
			{
				new ConstraintsGraph(nodeSet, transaction).ApplyOnNodeSet(transaction);
				((Node)nodeSet.Root).SetValue(((Kind)nodeSet.RootKind).Fields["ServiceName", transaction], "Atlas", transaction);
				transaction.CheckConstraints();
				transaction.Commit();
			}
			return nodeSet;
		}

		/// <summary>
		/// The service name, then each kind with its number of nodes, sorted.
		/// </summary>
		internal static List<string> describe(NodeSet nodeSet)
		{
			List<string> lines = new List<string>();
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
			{
				Field nameField = ((Kind)nodeSet.RootKind).Fields["ServiceName", transaction];
				foreach (Kind kind in nodeSet.GetKinds(transaction))
					lines.Add(kind.GetCode(transaction) + ":" + kind.GetAllNodes(transaction).Count);
				// Sorting before the name is inserted keeps the name line first whatever order
				// GetKinds returns; ordinal order puts "Kind:2" before "iKind:0" because 'K' (75)
				// is below 'i' (105).
				lines.Sort(StringComparer.Ordinal);
				lines.Insert(0, "name:" + ((Node)nodeSet.Root).GetValue(nameField, transaction));
			}
			return lines;
		}

		internal static void admin(string sql)
		{
			DbProviderFactory factory = DbProviderFactories.GetFactory(Provider);
			using (DbConnection connection = factory.CreateConnection())
			{
				// Connects to the postgres maintenance database, because a database cannot be
				// created or dropped from a connection to itself.
				connection.ConnectionString = server + ";Database=postgres";
				connection.Open();
				using (DbCommand command = connection.CreateCommand())
				{
					command.CommandText = sql;
					// Runs as a single statement with no explicit transaction; PostgreSQL refuses
					// CREATE DATABASE inside a transaction block.
					command.ExecuteNonQuery();
				}
			}
		}
	}
}
