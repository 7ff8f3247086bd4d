/*
 * Mirrors a rule-set model into a SQL Server database and reads it back. On the save side,
 * InitSaving resets the shared constraint graphs. CreateTable, PopulateTable and
 * CreateTableConstraints then emit DDL and inserts for each kind, and CreateView and
 * CreateUserView build views from the typed rule set. On the load side, InitBuilding fills GUID
 * lookup dictionaries from catalogue views. The Build*Kinds methods create kinds from per-type
 * views, CompleteKind wires parents, core kinds, key kinds and contributors, and the AddKind*
 * methods attach fields, states and triggers. BuildChildrenNodes then walks the kind graph to load
 * nodes, and CompleteNodesWithStates re-reads state columns. The lookup helpers index the
 * dictionaries without null checks, so InitBuilding has to have filled them first.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Attribute = Norrizo.Ralvivia.Data.Attribute;
using Kind = Norrizo.Ralvivia.Data.Kind;
using Node = Norrizo.Ralvivia.Data.Node;
using NodeSet = Norrizo.Ralvivia.Data.NodeSet;
using StringTools = Norrizo.Tools.Common.StringTools;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using State = Norrizo.Ralvivia.Data.State;
using Field = Norrizo.Ralvivia.Data.Field;
using StringField = Norrizo.Ralvivia.Data.StringField;
using IntField = Norrizo.Ralvivia.Data.IntField;
using BoolField = Norrizo.Ralvivia.Data.BoolField;
using DateTimeField = Norrizo.Ralvivia.Data.DateTimeField;
using DoubleField = Norrizo.Ralvivia.Data.DoubleField;
using DecimalField = Norrizo.Ralvivia.Data.DecimalField;
using RankField = Norrizo.Ralvivia.Data.RankField;
using FileField = Norrizo.Ralvivia.Data.FileField;
using Trigger = Norrizo.Ralvivia.Data.Trigger;
using Key = Norrizo.Ralvivia.Data.Key;
using StringKey = Norrizo.Ralvivia.Data.StringKey;
using IntKey = Norrizo.Ralvivia.Data.IntKey;
using RankKey = Norrizo.Ralvivia.Data.RankKey;
using AutoIncrementKey = Norrizo.Ralvivia.Data.AutoIncrementKey;
using DecimalKey = Norrizo.Ralvivia.Data.DecimalKey;
using DateTimeKey = Norrizo.Ralvivia.Data.DateTimeKey;
using TreeNode = Norrizo.Ralvivia.Data.TreeNode;
using OnlyNode = Norrizo.Ralvivia.Data.OnlyNode;
using HeapNode = Norrizo.Ralvivia.Data.HeapNode;
using LinkNode = Norrizo.Ralvivia.Data.LinkNode;

#endregion

namespace Norrizo.Ralvivia.SqlPersistence {
	/// <summary>
	/// Works through the GenericDataAccess handed to the base constructor. Kind, attribute and
	/// relation codes become table, view, column, constraint and function names through
	/// SQLServerTools helpers, so the SQL built here depends on those naming rules staying in step
	/// with the ones used by the insert and view scripts.
	/// </summary>
	public class SQLServerMirroring : DataBaseMirroring {
		/// <summary>
		/// Cache of LazyLoading_View rows, keyed by row GUID and holding the parsed status. It
		/// stays null until first use. After it is filled, initLazyLoadingStatusMap leaves it
		/// untouched, so later database changes are not picked up by this instance.
		/// </summary>
		private Dictionary<Guid, LazyLoadingStatus> lazyLoadingStatusMap;
		/// <summary>
		/// Cache of DateTimeTreeKindAccuracy_View rows, keyed by row GUID and holding the parsed
		/// accuracy. Like the lazy loading cache, it is filled once and then reused for the life of
		/// the instance.
		/// </summary>
		private Dictionary<Guid, DateTimeKeyAccuracy> dateTimeKeyAccuracyMap;
		/// <summary>
		/// Maps each row GUID of Kind_View and of InheritanceLayer_View to its Code, so kinds and
		/// inheritance layers are resolved by one lookup. It is rebuilt from scratch each time
		/// initKindsByGuids runs. The indexer throws KeyNotFoundException for a GUID it never saw.
		/// </summary>
		private Dictionary<Guid, String> kindsByGuids;
		/// <summary>
		/// Maps a property group GUID to the code of the kind that owns it. Fields, states and
		/// triggers rows only carry their property group GUID, and this map turns that into the
		/// kind to attach them to.
		/// </summary>
		private Dictionary<Guid, String> kindsByPropertyGroupGuids;
		/// <summary>
		/// Handed to the view script builder in CreateView. InitSaving replaces it with an empty
		/// dictionary, so it must run earlier in the same save; before that the field is null.
		/// </summary>
		private Dictionary<String, ConstraintsGraph> constraintsGraphs;

		public SQLServerMirroring(GenericDataAccess genericDataAccess) : base(genericDataAccess) {
		}

		/// <summary>
		/// Reads the single Root row for service name and version strings. BranchVersion and
		/// SerializationVersion are not stored in the database and always come back as "N/A". It
		/// opens and disposes its own read-uncommitted connection, so it does not need a
		/// transaction.
		/// </summary>
		public override ServiceInformations LoadInformations() {
			ServiceInformations formations = new ServiceInformations();
			formations.BranchVersion = "N/A";
			formations.SerializationVersion = "N/A";
			try {
				using (DbConnection connection = GenericDataAccess.CreateReadUncommittedConnection()) {
					using (DbDataReader reader = GenericDataAccess.GetReader(connection, "SELECT * FROM [Root] ")) {
						// Only the first row of Root is used; the return value of Read is not
						// checked, and any further rows are ignored.
						reader.Read();
						formations.ServiceName = SQLServerTools.GetString("ServiceName", reader);
						formations.ServiceVersion = SQLServerTools.GetString("ServiceVersion", reader);
						formations.RuleSetVersion = SQLServerTools.GetString("RuleSetVersion", reader);
						formations.ArchitectWaysVersion = SQLServerTools.GetString("ArchitectWaysVersion", reader);
						return formations;
					}
				}
			}
			catch (SqlException e) {
				// Any SqlException, for example when the Root table is absent from the database,
				// is reported as the "DatabaseEmptyMessage" application error, with the original
				// exception kept as the inner exception.
				throw new ApplicationErrorException("DatabaseEmptyMessage", e);
			}
		}

		/// <summary>
		/// Starts each save with an empty graph cache, so view scripts from an earlier save do not
		/// share constraint graphs with this one.
		/// </summary>
		protected override void InitSaving(BaseTransaction transaction) {
			constraintsGraphs = new Dictionary<String, ConstraintsGraph>();
		}

		/// <summary>
		/// Builds and runs "CREATE TABLE t (c1 type, c2 type,...,CONSTRAINT pk PRIMARY KEY
		/// (guidcol))" on the transaction's connection, so the table is created inside the save
		/// transaction. Only the primary key is declared here; foreign keys and unique rules come
		/// later in CreateTableConstraints, once every referenced table exists.
		/// </summary>
		protected override void CreateTable(Kind kind, BaseTransaction transaction){
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			String script = "";
			script = script + "CREATE TABLE " + SQLServerTools.GetBoxTableName(kind.GetCode(transaction)) + " (";
			script += SQLServerTools.ConcatWithComa(SQLServerTools.GetColumnsWithTypeAndBracket(kind, transaction));
			script = script + ",CONSTRAINT " + SQLServerTools.GetPKName(kind.GetCode(transaction)) + " PRIMARY KEY (";
			script += SQLServerTools.GetGUIDColumn();
			script += ")";
			// The first parenthesis closes the primary key column list and the second closes the
			// column list of the table.
			script += ")";

			GenericDataAccess.ExecuteNonQuery(connection, script);

			// Heap kinds get a second table whose primary key is the SysContributor key column.
			// Its foreign keys back to the heap table and to the contributor tables are added in
			// CreateTableConstraints.
			if (kind is HeapKind) {
				String scriptSysContributor = "";
				scriptSysContributor = scriptSysContributor + " CREATE TABLE " + SQLServerTools.BoxBracket(SQLServerTools.GetSysContributorTableName(kind.GetCode(transaction))) + " (";
				scriptSysContributor += SQLServerTools.ConcatWithComa(SQLServerTools.GetSysContributorColumnsWithTypeAndBracket((HeapKind) kind, transaction));
				scriptSysContributor = scriptSysContributor + ",CONSTRAINT " + SQLServerTools.GetPKSysContributorName(kind.GetCode(transaction)) + " PRIMARY KEY (";
				scriptSysContributor += SQLServerTools.GetSysContributorKeyColumn();
				scriptSysContributor += ")";
				scriptSysContributor += ")";

				GenericDataAccess.ExecuteNonQuery(connection, scriptSysContributor);
			}
		}

		/// <summary>
		/// Issues one insert per node the kind currently holds, so the row count written equals the
		/// number of nodes returned by GetAllNodes. Constraints are added afterwards, so insert
		/// order between kinds does not matter here.
		/// </summary>
		protected override void PopulateTable(Kind kind, BaseTransaction transaction) {
			// Populate with current node in lazy loading
			foreach (Node node in kind.GetAllNodes(transaction)) {
				SQLServerTools.ExecuteInsertNode(kind, node, GenericDataAccess, true, transaction);
			}
		}

		/// <summary>
		/// Gathers most constraints into one "ALTER TABLE t WITH CHECK ADD c1 ,c2 ,..." statement.
		/// Each clause ends with a comma that is trimmed before execution, and hasFK keeps the
		/// statement from running with no clause at all. Secondary indexes for link kinds and the
		/// whole SysContributor ALTER run immediately, before this statement. Per-attribute
		/// uniqueness is added last. WITH CHECK makes SQL Server validate rows already inserted by
		/// PopulateTable.
		/// </summary>
		protected override void CreateTableConstraints(Kind kind, BaseTransaction transaction) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);

			String scriptFK = "";
			scriptFK = scriptFK + "ALTER TABLE " + SQLServerTools.GetBoxTableName(kind.GetCode(transaction)) + " WITH CHECK ADD ";

			bool hasFK = false;

			// A mode kind shares its GUID with its core rows. Its GUID column therefore references
			// each core kind's GUID column, and a mode row cannot exist without the matching core
			// row.
			if (!kind.IsBaseKind) {
				foreach (Kind coreKind in kind.GetCoreKinds(transaction)) {
					scriptFK = scriptFK + " CONSTRAINT "  + SQLServerTools.GetFKModeCoreName(kind.GetCode(transaction),coreKind.GetCode(transaction)) + " FOREIGN KEY (" + SQLServerTools.GetGUIDColumn() + ") REFERENCES " + SQLServerTools.GetBoxTableName(coreKind.GetCode(transaction)) + " ("+SQLServerTools.GetGUIDColumn()+") ,";
					hasFK = true;
				}
			}

			// Only states declared on this kind get a foreign key here; states whose Kind is
			// another kind are constrained when that kind's table is processed.
			foreach (State currentState in kind.States[transaction]) {
				if (currentState.Kind.Equals(kind)) {
					scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetFKStateName(kind.GetCode(transaction),currentState.GetCode(transaction)) + " FOREIGN KEY (" + SQLServerTools.GetStateColumnName(currentState.GetCode(transaction)) + ") REFERENCES " + SQLServerTools.GetBoxTableName(currentState.GetStateKind(transaction).GetCode(transaction)) + " (" + SQLServerTools.GetGUIDColumn() + ") ,";
					hasFK = true;
				}
			}


			// Only base, non-root tree kinds get parent rules. For an ordinary parent there is a
			// foreign key on the parent GUID column plus UNIQUE(parent, key), so keys are unique
			// among siblings only. With a Root parent there is no parent column, so the key alone
			// is unique across the table. With an iRoot parent neither branch applies and no
			// parent rule is added.
			if (kind is TreeKind && !kind.IsRoot && kind.IsBaseKind) {
				Kind parentKind = ((TreeKind)kind).GetParentKind(transaction);

				if (!(parentKind.GetCode(transaction) == "Root" || parentKind.GetCode(transaction) == "iRoot")) {
					scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetFKTreeParentName(kind.GetCode(transaction), parentKind.GetCode(transaction)) + " FOREIGN KEY (" + SQLServerTools.GetGUIDParentColumn(parentKind.GetCode(transaction), "") + ") REFERENCES " + SQLServerTools.GetBoxTableName(parentKind.GetCode(transaction)) + " (" + SQLServerTools.GetGUIDColumn() + ") ,";
					scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetUniqueConstraintTreeKeyName(kind.GetCode(transaction), parentKind.GetCode(transaction)) + " UNIQUE (" + SQLServerTools.GetBoxGUIDParentColumn(parentKind.GetCode(transaction), "") + "," + SQLServerTools.GetBoxTreeKeyColumnName(((TreeKind) kind).GetKey(transaction).GetCode(transaction)) + ") ,";
					hasFK = true;
				}

				// Under Root every row shares the one parent, so uniqueness of the key column
				// alone gives the same rule as per-parent uniqueness.
				if (parentKind.GetCode(transaction) == "Root") {
					scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetUniqueConstraintTreeKeyName(kind.GetCode(transaction), parentKind.GetCode(transaction)) + " UNIQUE (" + SQLServerTools.GetBoxTreeKeyColumnName(((TreeKind) kind).GetKey(transaction).GetCode(transaction)) + ") ,";
					hasFK = true;
				}
			}

			// Only kinds have at most one child per parent: a UNIQUE on the parent GUID column
			// alone means a second row for the same parent is rejected.
			if (kind is OnlyKind && kind.IsBaseKind) {
				Kind parentKind = ((OnlyKind) kind).GetParentKind(transaction);

				if (!(parentKind.GetCode(transaction) == "Root" || parentKind.GetCode(transaction) == "iRoot")) {
					scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetFKOnlyParentName(kind.GetCode(transaction), parentKind.GetCode(transaction)) + " FOREIGN KEY (" + SQLServerTools.GetGUIDParentColumn(parentKind.GetCode(transaction), "") + ") REFERENCES " + SQLServerTools.GetBoxTableName(parentKind.GetCode(transaction)) + " (" + SQLServerTools.GetGUIDColumn() + ") ,";
					scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetUniqueConstraintOnlyParentName(kind.GetCode(transaction), parentKind.GetCode(transaction)) + " UNIQUE (" + SQLServerTools.GetBoxGUIDParentColumn(parentKind.GetCode(transaction), "") + ") ,";
					hasFK = true;
				}
			}


			// Each non-root key kind gets its own parent column, named from the parent kind code
			// and the key kind version. Two key kinds pointing at the same parent kind therefore
			// get distinct columns and distinct foreign keys.
			if (kind is LinkKind && kind.IsBaseKind) {
				foreach (KeyKind keyKindRelation in ((LinkKind) kind).KeyKinds[transaction]) {
					if (!keyKindRelation.ParenthoodKind.IsRoot) {
						scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetFKKeyKindName(keyKindRelation.GetVersion(transaction),kind.GetCode(transaction),keyKindRelation.ParenthoodKind.GetCode(transaction)) + " FOREIGN KEY (" + SQLServerTools.GetGUIDParentColumn(keyKindRelation.ParenthoodKind.GetCode(transaction), keyKindRelation.GetVersion(transaction)) + ") REFERENCES " + SQLServerTools.GetBoxTableName(keyKindRelation.ParenthoodKind.GetCode(transaction)) + " (" + SQLServerTools.GetGUIDColumn() + ") ,";
						hasFK = true;
					}
				}

				// UNIQUE over the combined non-root key parent columns allows only one link row
				// per tuple of parents. This clause ends without a trailing comma and does not set
				// hasFK itself.
				scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetUniqueConstraintLinkKeyParents(kind.GetCode(transaction)) + " UNIQUE ( ";
				bool firstTime = true;

				foreach (KeyKind keyKindRelation in ((LinkKind) kind).KeyKinds[transaction]) {
					if (!keyKindRelation.ParenthoodKind.IsRoot) {
						if (!firstTime) {
							scriptFK += ",";
						}
						scriptFK += SQLServerTools.GetGUIDParentColumn(keyKindRelation.ParenthoodKind.GetCode(transaction),keyKindRelation.GetVersion(transaction));
						firstTime = false; // so the comma will be appended
					}
				}

				scriptFK += ")";

				// Add indexes on key columns
				firstTime = true;
				// The UNIQUE constraint just built lists the first non-root key column first, so
				// its index already leads on that column. Every later key column gets its own
				// CREATE INDEX, run at once rather than appended to scriptFK.
				foreach (KeyKind keyKindRelation in ((LinkKind) kind).KeyKinds[transaction]) {
					if (!keyKindRelation.ParenthoodKind.IsRoot) {
						if (firstTime) {
							// First key kind will be indexed as PK, others will be indexed manually
							firstTime = false;
						}
						else {
							String indexScript = "CREATE INDEX " + SQLServerTools.GetIndexName(keyKindRelation.LinkKind.GetCode(transaction), keyKindRelation.ParenthoodKind.GetCode(transaction), keyKindRelation.GetVersion(transaction)) + " ON " + SQLServerTools.GetBoxTableName(kind.GetCode(transaction)) + " (" + SQLServerTools.GetGUIDParentColumn(keyKindRelation.ParenthoodKind.GetCode(transaction), keyKindRelation.GetVersion(transaction)) + ");";
							GenericDataAccess.ExecuteNonQuery(connection, indexScript);

						}
					}
				}

			}

			// On the heap table, the contributor key column is made unique. The separate
			// SysContributor ALTER references the heap table's GUID column and adds one foreign
			// key per contributor kind, each on that contributor's parent GUID column.
			if (kind is HeapKind) {
				scriptFK = scriptFK + " CONSTRAINT " + SQLServerTools.GetUniqueConstraintContributorName(kind.GetCode(transaction)) + " UNIQUE (" + SQLServerTools.GetBoxContributorKeyColumn() + ") ,";
				hasFK = true;
				// SysContributor section
				string scriptFKSysContributor = " ALTER TABLE " + SQLServerTools.BoxBracket(SQLServerTools.GetSysContributorTableName(kind.GetCode(transaction))) + " WITH CHECK ADD ";
				scriptFKSysContributor = scriptFKSysContributor + " CONSTRAINT " + SQLServerTools.GetFKSysContributorHeapKindName(kind.GetCode(transaction)) + " FOREIGN KEY (" + SQLServerTools.GetSysContributorKeyColumn() + ") REFERENCES " + SQLServerTools.GetBoxTableName(kind.GetCode(transaction)) + " (" + SQLServerTools.GetGUIDColumn() + ") ";
				foreach (Kind contributorKind in ((HeapKind) kind).GetContributorKinds(transaction)[transaction]) {
					scriptFKSysContributor = scriptFKSysContributor + ", CONSTRAINT " + SQLServerTools.GetFKSysContributorContributorName(kind.GetCode(transaction), contributorKind.GetCode(transaction)) + " FOREIGN KEY (" + SQLServerTools.GetGUIDParentColumn(contributorKind.GetCode(transaction), "") + ") REFERENCES " + SQLServerTools.GetBoxTableName(contributorKind.GetCode(transaction)) + " (" + SQLServerTools.GetGUIDColumn() + ")";
				}

				GenericDataAccess.ExecuteNonQuery(connection, scriptFKSysContributor);
			}

			//Execute the script
			scriptFK = scriptFK.TrimEnd(new char[]{','});
			if (hasFK) {
				GenericDataAccess.ExecuteNonQuery(connection, scriptFK);
			}

			// Runs after the table-level statement, so attribute indexes and checks are created on
			// a table whose keys are already in place.
			addAttributeUniqueConstraintsAndIndexes(kind, transaction);
		}

		/// <summary>
		/// Handles UniqueInKind and UniqueInParent for the kind's own attributes; inherited
		/// attributes are handled on their own kind. UniqueInKind is checked first, so an attribute
		/// with both flags gets only kind-wide uniqueness. UniqueInParent is applied only to tree
		/// and link kinds; for other kinds it adds nothing here.
		/// </summary>
		private void addAttributeUniqueConstraintsAndIndexes(Kind kind, BaseTransaction transaction) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			foreach (Attribute attr in kind.GetOwnAttributes(transaction)) {
				if (attr.GetUniqueInKind(transaction)) {
					String attributeCode = attr.GetCode(transaction);
					String kindCode = attr.Kind.GetCode(transaction);

					// Create SQL Index
					String columnName = attr is Field ? SQLServerTools.GetFieldColumnName(attributeCode) : SQLServerTools.GetStateColumnName(attributeCode);
					String createIndexScript = "CREATE INDEX " + SQLServerTools.GetIndexName(kindCode, attributeCode) + " ON " + SQLServerTools.GetBoxTableName(kindCode) + " (" + columnName + ");";

					GenericDataAccess.ExecuteNonQuery(connection, createIndexScript);

					// Check if null values allowed
					if (attr.GetAllowNull(transaction)) {
						addUniqueConstraint(attr, false, transaction);
					}
					else {
						StringBuilder createIndexOnNonNullableNonCoarseAttribute = new StringBuilder("");
						createIndexOnNonNullableNonCoarseAttribute.Append(
						"ALTER TABLE " + SQLServerTools.GetBoxTableName(kindCode) + Environment.NewLine +
						"ADD CONSTRAINT " + SQLServerTools.BoxBracket(SQLServerTools.GetUniqueInKindConstraintAttributeName(kindCode, attributeCode)) + Environment.NewLine +
						"UNIQUE (" + columnName + ")" + Environment.NewLine);
						GenericDataAccess.ExecuteNonQuery(connection, createIndexOnNonNullableNonCoarseAttribute.ToString());
					}
				}
				else if (attr.GetUniqueInParent(transaction)) {
					if (kind is TreeKind) {
						Kind parentKind = ((TreeKind) kind).GetParentKind(transaction);
						// When the parent is Root, every row shares one parent, so per-parent
						// uniqueness is built as kind-wide uniqueness instead.
						if (parentKind.IsRoot) {
							addUniqueConstraint(attr, false, transaction);
						}
						else {
							addUniqueConstraint(attr, true, transaction);
						}
					}
					else if (kind is LinkKind) {
						// We only use first keykind : in a link, there is no reason to manage uniqueness on one single keykind
						if (((LinkKind) kind).KeyKinds[0, transaction].ParenthoodKind.IsRoot) {
							addUniqueConstraint(attr, false, transaction);
						}
						else {
							addUniqueConstraint(attr, true, transaction);
						}
					}

				}
			}
		}

		/// <summary>
		/// Creates a scalar SQL function that counts rows holding the same value, limited to the
		/// same parent when uniqueInParent is set. It then adds CHECK (function(column[,
		/// parentcol]) = 1). The check passes only when the row being written is the one row with
		/// that value, and NULL values make the function return 1. The function is created before
		/// the ALTER TABLE because the CHECK refers to it by name.
		/// </summary>
		private void addUniqueConstraint(Attribute attribute, bool uniqueInParent, BaseTransaction transaction) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);

			String parentColumn = "";
			String parentTableName = null;
			if (uniqueInParent) {
				// A non-base kind keeps its parent column on its base kind's table. In that case
				// the function looks the parent up by joining the base table on GUID, and
				// parentTableName stays null for base kinds.
				if (!attribute.Kind.IsBaseKind) {
					parentTableName = SQLServerTools.GetTableName(attribute.Kind.GetBaseKind(transaction).GetCode(transaction));
				}
				// Uses the first parent column of the base kind. If there is none, it only logs a
				// warning and returns, so neither the function nor the check is created.
				List<String> parentRelations = SQLServerTools.GetParentColumns(attribute.Kind.GetBaseKind(transaction), transaction);
				if (parentRelations.Count == 0) {
					Log.Warning("Trying to add constraint uniqueInParent for '" + attribute.ToString(transaction) + "' but no parent column found");
					return;
				}
				parentColumn = parentRelations[0];
			}

			String attributeCode = attribute.GetCode(transaction);
			String columnName = attribute is Field ? SQLServerTools.GetFieldColumnName(attributeCode) : SQLServerTools.GetStateColumnName(attributeCode);

			// States hold GUIDs, so a state's function parameter always has the GUID SQL type.
			// Fields use their own mapped type.
			String attributeType = attribute is Field ? SQLServerTools.SQLGetType((Field) attribute, true, transaction) : SQLServerTools.SQLGetType(typeof (Guid));

			String kindCode = attribute.Kind.GetCode(transaction);
			String kindTableName = SQLServerTools.GetTableName(kindCode);

			String nameOfFunctionUnique = uniqueInParent ? SQLServerTools.GetUniqueInParentCheckFunctionName(kindCode, attributeCode) : SQLServerTools.GetUniqueInKindCheckFunctionName(kindCode, attributeCode);
			String constraintName = uniqueInParent ? SQLServerTools.GetUniqueInParentConstraintAttributeName(kindCode, attributeCode) : SQLServerTools.GetUniqueInKindConstraintAttributeName(kindCode, attributeCode);


			StringBuilder createFunctionNotNull = new StringBuilder("");
			createFunctionNotNull.Append(
					"CREATE FUNCTION " + SQLServerTools.BoxBracket(nameOfFunctionUnique) + Environment.NewLine +
					"(@" + attributeCode + " " + attributeType);
			// A base kind passes its parent column straight in as @parentGuid. A mode kind passes
			// its own GUID as @guid, and the function then derives @parentGuid from the base
			// table.
			if (uniqueInParent) {
				if (String.IsNullOrEmpty(parentTableName)) {
					createFunctionNotNull.Append(", @parentGuid " + SQLServerTools.SQLGetType(typeof (Guid)));
				}
				else {
					createFunctionNotNull.Append(", @guid " + SQLServerTools.SQLGetType(typeof (Guid)));
				}
			}
			createFunctionNotNull.Append(
					")" + Environment.NewLine +
					"RETURNS int " + Environment.NewLine +
					"AS " + Environment.NewLine + "BEGIN" + Environment.NewLine +
					"\tDECLARE @retval int" + Environment.NewLine);
			// For a mode kind the function first selects @parentGuid from the base table row whose
			// GUID equals @guid, then uses it in the count below.
			if (uniqueInParent && !String.IsNullOrEmpty(parentTableName)) {
				createFunctionNotNull.Append(
						"\tDECLARE @parentGuid UNIQUEIDENTIFIER" + Environment.NewLine +
						"\t\tSELECT @parentGuid = " + SQLServerTools.BoxBracket(parentColumn) + Environment.NewLine +
						"\t\tFROM "+ SQLServerTools.BoxBracket(parentTableName) + Environment.NewLine +
						"\t\tWHERE @guid = " + SQLServerTools.GetBoxGUIDColumn());
			}
			// A NULL value sets @retval to 1 without counting, so the CHECK accepts any number of
			// NULL rows.
			createFunctionNotNull.Append(
					"\tIF @" + attributeCode + " IS NULL " + Environment.NewLine +
					"\t\tSET @retval = 1 -- ok" + Environment.NewLine +
					"\tELSE" + Environment.NewLine +
					"\t\tSELECT @retval = COUNT(*)" + Environment.NewLine +
					"\t\tFROM "+ SQLServerTools.BoxBracket(kindTableName));

			// Joining the base table lets the count filter on the parent column, which exists only
			// there for mode kinds.
			if (uniqueInParent && !String.IsNullOrEmpty(parentTableName)) {
				createFunctionNotNull.Append("," + SQLServerTools.BoxBracket(parentTableName));
			}

			createFunctionNotNull.Append(Environment.NewLine + "\t\tWHERE" + Environment.NewLine);

			// Example for a base kind with parent column P and field column C: the body counts
			// "FROM [table] WHERE [P] = @parentGuid AND [C] = @code". A second sibling with the
			// same code therefore makes the count 2 and the CHECK fails.
			if (uniqueInParent) {
				if (!String.IsNullOrEmpty(parentTableName)) {
					createFunctionNotNull.Append("\t\t\t" + SQLServerTools.BoxBracket(kindTableName) + "." + SQLServerTools.GetBoxGUIDColumn() +
					" = " + SQLServerTools.BoxBracket(parentTableName) + "." + SQLServerTools.GetBoxGUIDColumn() + " AND ");

					createFunctionNotNull.Append("\t\t\t" + SQLServerTools.BoxBracket(parentTableName) + "." + SQLServerTools.BoxBracket(parentColumn) + " = @parentGuid AND ");
				}
				else {
					createFunctionNotNull.Append("\t\t\t" + SQLServerTools.BoxBracket(parentColumn) + " = @parentGuid AND ");
				}
			}
			// The attribute code itself becomes the SQL parameter name. An attribute with code
			// "Name" gives "@Name" in both the signature and the WHERE clause.
			createFunctionNotNull.Append("\t\t\t" + SQLServerTools.BoxBracket(columnName) + " = @" + attributeCode + Environment.NewLine +
					"\tRETURN @retval " + Environment.NewLine +
					"END");

			GenericDataAccess.ExecuteNonQuery(connection, createFunctionNotNull.ToString());

			StringBuilder alterTableScript = new StringBuilder("");
			alterTableScript.Append(
				 "ALTER TABLE " + SQLServerTools.BoxBracket(kindTableName) + Environment.NewLine +
				 "ADD CONSTRAINT " + SQLServerTools.BoxBracket(constraintName) + Environment.NewLine + "CHECK ([dbo]." + SQLServerTools.BoxBracket(nameOfFunctionUnique) +
						"(" + SQLServerTools.BoxBracket(columnName) + Environment.NewLine);
			// The CHECK arguments mirror the function signature: the parent column for base kinds,
			// or the row's GUID column for mode kinds.
			if (uniqueInParent) {
				if (String.IsNullOrEmpty(parentTableName)) {
					alterTableScript.Append("," + SQLServerTools.BoxBracket(parentColumn));
				}
				else {
					alterTableScript.Append("," + SQLServerTools.GetBoxGUIDColumn());
				}
			}
			alterTableScript.Append(") = 1); ");

			GenericDataAccess.ExecuteNonQuery(connection, alterTableScript.ToString());
		}

		/// <summary>
		/// Finds the rule-set tree node describing the kind. If there is one, the view is built
		/// from the typed kind and the shared constraint graphs. Otherwise the kind is treated as
		/// an inheritance layer and its view comes from the typed inheritance layer.
		/// </summary>
		protected override void CreateView(Kind kind, BaseTransaction transaction) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);

			TreeNode treeNode = RuleSetTools.GetTreeNodeOfKind(kind, transaction);
			if (treeNode != null) {
			    WritableNodeSet.Node node = ruleSet.WritableNodeSet.Convert(treeNode);
			    TypedRuleSet.Kind typedKind = ruleSet.Kind(node);
                String script = SQLServerTools.GetCreateViewScript(typedKind, constraintsGraphs, transaction);
			    GenericDataAccess.ExecuteNonQuery(connection, script);
            }
            else {
                treeNode = RuleSetTools.GetTreeNodeOfInheritanceLayer(kind, transaction);
                WritableNodeSet.Node node = ruleSet.WritableNodeSet.Convert(treeNode);
                InheritanceLayer typedInheritanceLayer = ruleSet.InheritanceLayer(node);
                String script = SQLServerTools.GetCreateViewScript(typedInheritanceLayer);
                GenericDataAccess.ExecuteNonQuery(connection, script);
            }
		}

        /// <summary>
        /// Builds a user view only for kinds that have a tree node in the rule set. Any exception
        /// while building or running the script is logged and swallowed, so the caller carries on
        /// with the next kind.
        /// </summary>
        protected override void CreateUserView(Kind kind, BaseTransaction transaction) {
            DbConnection connection = GenericDataAccess.GetConnection(transaction);

            TreeNode treeNode = RuleSetTools.GetTreeNodeOfKind(kind, transaction);
            if (treeNode != null)
            {
                WritableNodeSet.Node node = ruleSet.WritableNodeSet.Convert(treeNode);
                TypedRuleSet.Kind typedKind = ruleSet.Kind(node);
                try
                {
                    Log.CodeDebug("Create user view script for kind '" + typedKind.Code + "'");

                    String script = SQLServerTools.GetCreateUserViewScript(typedKind);
                    GenericDataAccess.ExecuteNonQuery(connection, script);
                }
                catch (Exception e)
                {
                    Log.CodeError(e);
                }
            }
        }

		/// <summary>
		/// Fills the lazy loading cache on first use. Afterwards, a GUID that was never added
		/// throws KeyNotFoundException; this includes rows whose value failed to parse.
		/// </summary>
		private LazyLoadingStatus getLazyLadingStatusFromGuid(Guid guid, DbConnection connection) {
			if (lazyLoadingStatusMap == null) {
				initLazyLoadingStatusMap(connection);
			}

			return lazyLoadingStatusMap[guid];
		}


		/// <summary>
		/// Reads each row's GUID and its "Mode" key column and parses that text as a
		/// LazyLoadingStatus name. Enum.Parse also accepts a numeric string, so "1" maps to the
		/// member with value 1. Add sits inside the try as well, so both an unknown name and a
		/// repeated GUID end up in the logged error path instead of stopping the load.
		/// </summary>
		protected void initLazyLoadingStatusMap(DbConnection connection) {
			if (lazyLoadingStatusMap == null) {
				lazyLoadingStatusMap = new Dictionary<Guid, LazyLoadingStatus>();
				using (DbDataReader reader = GenericDataAccess.GetReader(connection, "SELECT * FROM [LazyLoading_View]")) {
					while (reader.Read()) {
						Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader);
						String value = SQLServerTools.GetString(SQLServerTools.GetTreeKeyColumnName("Mode"), reader);
						LazyLoadingStatus parsedValue;
						try {

							parsedValue = (LazyLoadingStatus) Enum.Parse(typeof(LazyLoadingStatus), value);

							lazyLoadingStatusMap.Add(guid, parsedValue);

						} catch (Exception) {
							Log.CodeError("Unknown LazyLoading value", "Found an unknown lazy loading value in DB : '" + value + "'");
						}
					}
				}
			}
		}

		/// <summary>
		/// Same lazy fill-then-index pattern as the lazy loading lookup, for the accuracy of
		/// DateTime tree keys.
		/// </summary>
		private DateTimeKeyAccuracy getDateTimeKeyAccuracyFromGuid(Guid guid, DbConnection connection) {
			if (dateTimeKeyAccuracyMap == null) {
				initDateTimeKeyAccuracyMap(connection);
			}

			return dateTimeKeyAccuracyMap[guid];
		}


		/// <summary>
		/// Parses the "Name" key column of each accuracy row as a DateTimeKeyAccuracy name. Rows
		/// that fail to parse are logged and left out of the map.
		/// </summary>
		protected void initDateTimeKeyAccuracyMap(DbConnection connection) {
			if (dateTimeKeyAccuracyMap == null) {
				dateTimeKeyAccuracyMap = new Dictionary<Guid, DateTimeKeyAccuracy>();
				using (DbDataReader reader = GenericDataAccess.GetReader(connection, "SELECT * FROM [DateTimeTreeKindAccuracy_View]")) {
					while (reader.Read()) {
						Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader);
						String value = SQLServerTools.GetString(SQLServerTools.GetTreeKeyColumnName("Name"), reader);
						DateTimeKeyAccuracy parsedValue;
						try {

							parsedValue = (DateTimeKeyAccuracy) Enum.Parse(typeof(DateTimeKeyAccuracy), value);

							dateTimeKeyAccuracyMap.Add(guid, parsedValue);

						} catch (Exception) {
							Log.CodeError("Unknown LazyLoading value", "Found an unknown accuracy value in DB : '" + value + "'");
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads kinds first and inheritance layers second into one dictionary, so CompleteKind can
		/// resolve a parent GUID of either sort with the same lookup. Dictionary.Add throws if a
		/// GUID appears twice across the two views.
		/// </summary>
		private void initKindsByGuids(DbConnection connection) {
			kindsByGuids = new Dictionary<Guid, String>();

			using (DbDataReader reader = GenericDataAccess.GetReader(connection, "SELECT * FROM [Kind_View]")) {
					while (reader.Read()) {
						Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader);
						String code = SQLServerTools.GetString(SQLServerTools.GetTreeKeyColumnName("Code"), reader);
						kindsByGuids.Add(guid, code);
					}
				}
			using (DbDataReader reader = GenericDataAccess.GetReader(connection, "SELECT * FROM [InheritanceLayer_View]")) {
					while (reader.Read()) {
						Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader);
						String code = SQLServerTools.GetString(SQLServerTools.GetTreeKeyColumnName("Code"), reader);
						kindsByGuids.Add(guid, code);
					}
				}
		}

		/// <summary>
		/// Needs kindsByGuids to be filled first, because each property group's Kind GUID is turned
		/// into a kind code immediately. An unknown Kind GUID throws KeyNotFoundException.
		/// </summary>
		private void initKindsByPropertyGroupGuids(DbConnection connection) {
			kindsByPropertyGroupGuids = new Dictionary<Guid, String>();

			using (DbDataReader reader = GenericDataAccess.GetReader(connection, "SELECT * FROM [PropertyGroup_View]")) {
				while (reader.Read()) {
					Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), reader);
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("Kind",""), reader);
					String parentKindCode = kindsByGuids[parentKindGuid];
					kindsByPropertyGroupGuids.Add(guid, parentKindCode);
				}
			}
		}

		/// <summary>
		/// Direct indexer access with no fallback: the GUID must be in kindsByGuids.
		/// </summary>
		private String getKindCodeFromGuid(Guid guid) {
			return kindsByGuids[guid];
		}

		private String getKindCodeFromPropertyGroupGuid(Guid guid) {
			return kindsByPropertyGroupGuids[guid];
		}


		/// <summary>
		/// Resolves a contributor link's class GUID to its contributor kind GUID with a
		/// parameterised scalar query. The cast to Guid assumes a matching row with a non-null
		/// value; otherwise it throws.
		/// </summary>
		private Guid getContributorGuidFromDsetaClass(DbConnection connection, Guid guid) {
			String guidParameterName = "@GUID";
			String queryContributorGuidFromDsetaClass =	"SELECT CONTRIBUTOR_GUID FROM [DsetaClass_View] where " + SQLServerTools.GetGUIDColumn() + " = " + guidParameterName;
			DbCommand command = GenericDataAccess.createDbCommand(connection,queryContributorGuidFromDsetaClass, CommandType.Text);
			command.Parameters.Add(SQLServerTools.GetDbParameter(guid,guidParameterName,GenericDataAccess));
			return (Guid) command.ExecuteScalar();
		}

		/// <summary>
		/// Convenience overload for callers that do not care whether the code belongs to a kind or
		/// an inheritance layer.
		/// </summary>
		private Guid getKindGuidFromCode(DbConnection connection, String code) {
			bool isInheritanceLayer;
			return getKindGuidFromCode(connection, code, out isInheritanceLayer);
		}

		/// <summary>
		/// Looks the code up in Kind_View first and in InheritanceLayer_View only when that finds
		/// nothing, setting isInheritanceLayer in that case. The ExecuteScalar result is cast to
		/// Guid?, so a missing row gives null. When neither view matches, result.Value throws
		/// InvalidOperationException.
		/// </summary>
		private Guid getKindGuidFromCode(DbConnection connection, String code, out bool isInheritanceLayer) {
			isInheritanceLayer = false;
			Guid? result = null;

			String codeParameterName = "@Code";
			String queryKindGuidFromCode =	"SELECT GUID FROM [Kind_View] where Code = " + codeParameterName;
			DbCommand command = GenericDataAccess.createDbCommand(connection, queryKindGuidFromCode, CommandType.Text);
			command.Parameters.Add(SQLServerTools.GetDbParameter(code,codeParameterName,GenericDataAccess));
			result = (Guid?) command.ExecuteScalar();

			if (!result.HasValue) {
					String queryInheritanceLayerGuidFromCode =	"SELECT GUID FROM [InheritanceLayer_View] where Code = " + codeParameterName;
					DbCommand secondCommand = GenericDataAccess.createDbCommand(connection, queryInheritanceLayerGuidFromCode, CommandType.Text);
					secondCommand.Parameters.Add(SQLServerTools.GetDbParameter(code,codeParameterName,GenericDataAccess));

					result = (Guid?) secondCommand.ExecuteScalar();

					if (result != null) {
						isInheritanceLayer = true;
					}
			}
			return result.Value;
		}


		/// <summary>
		/// Returns the GUID of the property group whose Kind_GUID matches. The AddKind* methods use
		/// it to narrow their views to one kind.
		/// </summary>
		private Guid getPropertyGroupGuidFromKind(DbConnection connection, Guid guid) {
			String kindGuidParameterName = "@KINDGUID";
			String queryPropertyGroupGuidFromKind = "SELECT GUID FROM [PropertyGroup_View] where [Kind_GUID] = " + kindGuidParameterName;
			DbCommand command = GenericDataAccess.createDbCommand(connection,queryPropertyGroupGuidFromKind, CommandType.Text);
			command.Parameters.Add(SQLServerTools.GetDbParameter(guid,kindGuidParameterName,GenericDataAccess));
			return (Guid) command.ExecuteScalar();
		}

		/// <summary>
		/// Reads the Code column of every row of the named table or view, in the order SQL Server
		/// returns them.
		/// </summary>
		private List<String> getKindCodes(DbConnection connection, String tableName) {
			List<String> Results = new List<String>();

			using (DbDataReader readerKindList = GenericDataAccess.GetReader(connection,"SELECT * FROM " + SQLServerTools.BoxBracket(tableName))) {
				while (readerKindList.Read()) {
					Results.Add(SQLServerTools.GetString("Code", readerKindList));
				}
			}

			return Results;
		}

		/**
		 * Populate a kind from a DataReader :
		 * - Plural
		 * - Description
		 * - AreTypedConstantsGenerated
		 * - IsReferenceData
		 * - Lazy Loading
		 */

		private void setKindAttributes(Kind kind, bool isBase, DbDataReader kindReader, BaseTransaction transaction) {
			// The plural is read from the GroupingNodeCode column.
			kind.SetPlural(SQLServerTools.GetString("GroupingNodeCode", kindReader), transaction);
			kind.SetDescription(SQLServerTools.GetString("Description", kindReader), transaction);
			kind.SetAreTypedConstantsGenerated(SQLServerTools.GetBoolean("AreTypedConstantsGenerated", kindReader), transaction);
			kind.SetIsReferenceData(SQLServerTools.GetBoolean("IsReferenceData", kindReader),transaction);
			// Only base kinds read lazy loading here. CompleteKind later copies the base kind's
			// setting onto each mode kind.
			if (isBase) {
				// The LazyLoading state column holds the GUID of a LazyLoading_View row, which is
				// turned into a status through the cached map.
				kind.SetLazyLoading(getLazyLadingStatusFromGuid(SQLServerTools.GetGuid(SQLServerTools.GetStateColumnName("LazyLoading"), kindReader).Value, GenericDataAccess.GetConnection(transaction)), transaction);
			}
		}


	    /// <summary>
	    /// Fills all four lookup maps on one read-uncommitted connection, which is disposed
	    /// afterwards. The property group map has to come after the kind map because it resolves
	    /// through it. The first two maps are skipped if already filled, while the kind maps are
	    /// rebuilt on every call.
	    /// </summary>
	    protected override void InitBuilding() {
	        using (DbConnection connection = GenericDataAccess.CreateReadUncommittedConnection()) {
				initLazyLoadingStatusMap(connection);
                initDateTimeKeyAccuracyMap(connection);
				initKindsByGuids(connection);
                initKindsByPropertyGroupGuids(connection);
	        }
	    }

		/// <summary>
		/// Passing a null code turns off the WHERE filter, so every tree kind in the database is
		/// built.
		/// </summary>
		protected override void BuildTreeKinds(NodeSet nodeSet, BaseTransaction transaction) {
			BuildTreeKinds(nodeSet, transaction, null);
		}

		protected override void BuildOnlyKinds(NodeSet nodeSet, BaseTransaction transaction) {
			BuildOnlyKinds(nodeSet, transaction, null);
		}

		protected override void BuildHeapKinds(NodeSet nodeSet, BaseTransaction transaction) {
			BuildHeapKinds(nodeSet, transaction, null);
		}

		protected override void BuildLinkKinds(NodeSet nodeSet, BaseTransaction transaction) {
			BuildLinkKinds(nodeSet, transaction, null);
		}

        protected override void BuildInheritanceLayers(NodeSet nodeSet, BaseTransaction transaction)
        {
            BuildInheritanceLayers(nodeSet, transaction, null);
        }

	    /// <summary>
	    /// Reads one view per key type, plus mode kinds, and builds a kind for each row. When
	    /// kindCode is set, a WHERE clause limits every view to that code. The result is whatever
	    /// the last row read produced, so it names a kind only when kindCode narrows the views to
	    /// one row. With a null code it is just the last row's result, which can be null for an
	    /// unimplemented mode.
	    /// </summary>
	    protected TreeKind BuildTreeKinds(NodeSet nodeSet, BaseTransaction transaction, String kindCode) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			// Single quotes in the code are doubled, so a code such as a'b becomes 'a''b' and
			// stays one SQL string literal.
			String codeSelectionQuery = String.IsNullOrEmpty(kindCode) ? "" : " WHERE Code = '" + kindCode.Replace("'", "''") + "'";
			TreeKind kind = null;
			// ViewExists guards the AutoIncrement, Decimal and DateTime views: when such a view is
			// not in the database, that key type is skipped instead of failing the query.
			SQLTools tools = new SQLTools(GenericDataAccess);

			// String kind
			using (DbDataReader readerBaseStringTreeKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseStringTreeKind_View]" + codeSelectionQuery)) {
				while (readerBaseStringTreeKind.Read()) {
					kind = buildTreeKind(nodeSet, readerBaseStringTreeKind, false, true, false, false, false, false, false, transaction);
				}
			}

			// Int kind
			using (DbDataReader readerBaseIntTreeKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseIntTreeKind_View]" + codeSelectionQuery)) {
				while (readerBaseIntTreeKind.Read()) {
					kind = buildTreeKind(nodeSet, readerBaseIntTreeKind, true, false, false, false, false, false, false, transaction);
				}
			}

			// Rank kind
			using (DbDataReader readerBaseRankTreeKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseRankTreeKind_View]" + codeSelectionQuery)) {
				while (readerBaseRankTreeKind.Read()) {
					kind = buildTreeKind(nodeSet, readerBaseRankTreeKind, false, false, true, false, false, false, false, transaction);
				}
			}

			// AutoIncrement kind
			if (tools.ViewExists(connection, "BaseAutoIncrementTreeKind_View")) {

				// This query already has a WHERE clause for the join with the key properties view,
				// so the code filter below is appended with AND instead of reusing
				// codeSelectionQuery.
				String queryBaseAutoIncrementTreeKind = "SELECT * FROM [BaseAutoIncrementTreeKind_View], [AutoIncrementTreeKeyProperties_View] WHERE [BaseAutoIncrementTreeKind_View].[GUID] = [AutoIncrementTreeKeyProperties_View].[BaseAutoIncrementTreeKind_GUID]";
				if (!String.IsNullOrEmpty(kindCode)) {
					queryBaseAutoIncrementTreeKind += " AND Code = '" + kindCode.Replace("'", "''") + "'";
				}

				using (DbDataReader readerBaseAutoIncrementTreeKind = GenericDataAccess.GetReader(connection, queryBaseAutoIncrementTreeKind)) {
					while (readerBaseAutoIncrementTreeKind.Read()) {
						kind = buildTreeKind(nodeSet, readerBaseAutoIncrementTreeKind, false, false, false, true, false, false, false, transaction);
					}
				}
			}

			// Decimal
			if (tools.ViewExists(connection, "BaseDecimalTreeKind_View")) {
				using (DbDataReader readerBaseDecimalTreeKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseDecimalTreeKind_View]" + codeSelectionQuery)) {
					while (readerBaseDecimalTreeKind.Read()) {
						kind = buildTreeKind(nodeSet, readerBaseDecimalTreeKind, false, false, false, false, true, false, false, transaction);
					}
				}
			}

			// DateTime
			if (tools.ViewExists(connection, "BaseDateTimeTreeKind_View")) {
				using (DbDataReader readerBaseDateTimeTreeKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseDateTimeTreeKind_View]" + codeSelectionQuery)) {
					while (readerBaseDateTimeTreeKind.Read()) {
						kind = buildTreeKind(nodeSet, readerBaseDateTimeTreeKind, false, false, false, false, false, true, false, transaction);
					}
				}
			}

			// Mode
			using (DbDataReader readerModeTreeKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [ModeTreeKind_View]" + codeSelectionQuery)) {
				while (readerModeTreeKind.Read()) {
					kind = buildTreeKind(nodeSet, readerModeTreeKind, false, false, false, false, false, false, true, transaction);
				}
			}

		    return kind;
		}

		/// <summary>
		/// The caller sets exactly one of the seven flags, and it chooses the key type or the mode
		/// branch. A row coded "Root" returns the node set's existing root kind without building
		/// anything. A mode row whose Implemented column is false yields null and no kind.
		/// </summary>
		private TreeKind buildTreeKind(NodeSet nodeSet, DbDataReader treeKindReader, bool baseInt, bool baseString, bool baseRank, bool baseAutoIncrement, bool baseDecimal, bool baseDateTime, bool mode, BaseTransaction transaction) {
			TreeKind kind = null;
			String code = SQLServerTools.GetString("Code", treeKindReader);

			if (code == "Root") {
				return nodeSet.RootKind;
			}

			Log.CodeDebug("Building treekind '" + code + "'");

			// Mode

			if (!mode) {
				kind = new TreeKind(nodeSet, transaction, code, KindType.Base);

				// Build key

				Key key = null;

				// Each key type reads its own bound columns. Int keys read KeyMinValue and
				// KeyMaxValue as Int32, Decimal keys read the same column names as decimals, and
				// String keys read KeyMinLength and KeyMaxLength.
				if (baseInt) {
					key = new IntKey(kind, transaction);
					((IntKey) key).SetMinValue((int) SQLServerTools.GetInt32("KeyMinValue", treeKindReader), transaction);
					((IntKey) key).SetMaxValue((int) SQLServerTools.GetInt32("KeyMaxValue", treeKindReader), transaction);
				}
				else if (baseRank) {
					key = new RankKey(kind, transaction);
				}
				else if (baseAutoIncrement) {
					// An auto-increment key restores its last issued value from KeyLastValue,
					// which comes from the properties view joined in BuildTreeKinds.
					key = new AutoIncrementKey(kind, transaction);
					((AutoIncrementKey) key).SetLastValue((int) SQLServerTools.GetInt32("KeyLastValue", treeKindReader), transaction);
				}
				else if (baseString) {
					key = new StringKey(kind, transaction);
					((StringKey) key).SetMinLength((int) SQLServerTools.GetInt32("KeyMinLength", treeKindReader), transaction);
					((StringKey) key).SetMaxLength((int) SQLServerTools.GetInt32("KeyMaxLength", treeKindReader), transaction);
				}
				else if (baseDecimal) {
					key = new DecimalKey(kind, transaction);
					((DecimalKey) key).SetMinValue((decimal) SQLServerTools.GetDecimal("KeyMinValue", treeKindReader), transaction);
					((DecimalKey) key).SetMaxValue((decimal) SQLServerTools.GetDecimal("KeyMaxValue", treeKindReader), transaction);
				}
				else if (baseDateTime) {
					key = new DateTimeKey(kind, transaction);
					((DateTimeKey) key).SetMinValue(SQLServerTools.GetDateTime("KeyMinValue", treeKindReader), transaction);
					((DateTimeKey) key).SetMaxValue(SQLServerTools.GetDateTime("KeyMaxValue", treeKindReader), transaction);
					((DateTimeKey) key).SetTimeZoneInvariant(SQLServerTools.GetBoolean("TimeZoneInvariant", treeKindReader), transaction);
					// The accuracy is stored as a GUID reference to DateTimeTreeKindAccuracy_View
					// and resolved through the cached accuracy map.
					DateTimeKeyAccuracy dateTimeKeyAccuracy = getDateTimeKeyAccuracyFromGuid(SQLServerTools.GetGuid(SQLServerTools.GetStateColumnName("DateTimeTreeKindAccuracy"), treeKindReader).Value, GenericDataAccess.GetConnection(transaction));
					((DateTimeKey) key).SetAccuracy(dateTimeKeyAccuracy, transaction);
				}

				// Code and description are shared by every key type, so they are set once after
				// the type-specific branch.
				key.SetCode(SQLServerTools.GetString("KeyCode", treeKindReader), transaction);
				key.SetDescription(SQLServerTools.GetString("KeyDescription", treeKindReader), transaction);
			}

			// Read if kind is implemented

			else {
				bool implemented = SQLServerTools.GetBoolean("Implemented", treeKindReader);
				if (implemented) {
					kind = new TreeKind(nodeSet, transaction, code, KindType.Mode);
				}
			}

			// Basic properties

			if (!ReferenceEquals(kind, null)) {
				// Lazy loading is read only when one of the key types listed in this condition
				// applies.
				setKindAttributes(kind, baseInt || baseRank || baseString, treeKindReader, transaction);
			}
		    return kind;
        }

		/// <summary>
		/// Same pattern as BuildTreeKinds over four Only views: base mandatory, base optional, mode
		/// mandatory and mode optional. The view a row comes from decides the mandatory flag, and
		/// the return value is the last row's result.
		/// </summary>
		protected OnlyKind BuildOnlyKinds(NodeSet nodeSet, BaseTransaction transaction, String kindCode) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			String codeSelectionQuery = String.IsNullOrEmpty(kindCode) ? "" : " WHERE Code = '" + kindCode.Replace("'", "''") + "'";
			OnlyKind kind = null;

			// Base Only Mandatory

			using (DbDataReader readerBaseMandatoryOnlyKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseMandatoryOnlyKind_View]" + codeSelectionQuery)) {
				while (readerBaseMandatoryOnlyKind.Read()) {
					kind = buildOnlyKind(nodeSet, readerBaseMandatoryOnlyKind, true, false, false, false, transaction);
				}
			}

			// Only Optional

			using (DbDataReader readerBaseOptionalOnlyKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseOptionalOnlyKind_View]" + codeSelectionQuery)) {
				while (readerBaseOptionalOnlyKind.Read()) {
					kind = buildOnlyKind(nodeSet, readerBaseOptionalOnlyKind, false, true, false, false, transaction);
				}
			}
			
			// Only Mandatory

			using (DbDataReader readerModeMandatoryOnlyKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [ModeMandatoryOnlyKind_View]" + codeSelectionQuery)) {
				while (readerModeMandatoryOnlyKind.Read()) {
					kind = buildOnlyKind(nodeSet, readerModeMandatoryOnlyKind, false, false, true, false, transaction);
				}
			}
			
			// Only Optional

			using (DbDataReader readerModeOptionalOnlyKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [ModeOptionalOnlyKind_View]" + codeSelectionQuery)) {
				while (readerModeOptionalOnlyKind.Read()) {
					kind = buildOnlyKind(nodeSet, readerModeOptionalOnlyKind, false, false, false, true, transaction);
				}
			}

		    return kind;
		}

		/// <summary>
		/// The mandatory flag comes from which view was read, not from a column. Modal is read only
		/// for base optional kinds; every other case leaves it at the kind's default.
		/// </summary>
		private OnlyKind buildOnlyKind(NodeSet nodeSet, DbDataReader onlyKindReader, bool baseMandatory, bool baseOptional, bool modeMandatory, bool modeOptional, BaseTransaction transaction) {
			OnlyKind kind = null;

			// Only

			if (baseMandatory || baseOptional) {
				kind = new OnlyKind(nodeSet, transaction, SQLServerTools.GetString("Code", onlyKindReader), KindType.Base);
			}

			// Mode

			else {
				bool implemented = SQLServerTools.GetBoolean("Implemented", onlyKindReader);
				if (implemented) {
					kind = new OnlyKind(nodeSet, transaction, SQLServerTools.GetString("Code", onlyKindReader), KindType.Mode);
				}
			}

			// Basic properties

			if (!ReferenceEquals(kind, null)) {
				if (modeMandatory || baseMandatory) {
					kind.SetIsMandatory(true, transaction);
				}
				else {
					kind.SetIsMandatory(false, transaction);
				}

				if (baseOptional) {
					kind.SetIsModal(SQLServerTools.GetBoolean("Modal", onlyKindReader), transaction);
				}
			}

			if (!ReferenceEquals(kind, null)) {
				setKindAttributes(kind, baseMandatory || baseOptional, onlyKindReader, transaction);
			}
		    return kind;
        }

		/// <summary>
		/// Reads only BaseHeapKind_View and builds every row as a base heap kind with lazy loading
		/// read. The return value is the last kind built, or null if no row matched.
		/// </summary>
		protected HeapKind BuildHeapKinds(NodeSet nodeSet, BaseTransaction transaction, String kindCode) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			String codeSelectionQuery = String.IsNullOrEmpty(kindCode) ? "" : " WHERE Code = '" + kindCode.Replace("'", "''") + "'";
			HeapKind kind = null;

			using (DbDataReader readerBaseOnlyKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseHeapKind_View]" + codeSelectionQuery)) {
				while (readerBaseOnlyKind.Read()) {
					kind = new HeapKind(nodeSet, transaction, SQLServerTools.GetString("Code", readerBaseOnlyKind), KindType.Base);
					setKindAttributes(kind, true, readerBaseOnlyKind, transaction);
				}
			}
		    return kind;
		}

		/// <summary>
		/// Base link kinds are built first and mode link kinds second, from separate views. A mode
		/// row with Implemented false gives null, which can become the return value.
		/// </summary>
		protected LinkKind BuildLinkKinds(NodeSet nodeSet, BaseTransaction transaction, String kindCode) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			String codeSelectionQuery = String.IsNullOrEmpty(kindCode) ? "" : " WHERE Code = '" + kindCode.Replace("'", "''") + "'";
			LinkKind kind = null;

			using (DbDataReader readerBaseLinkKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [BaseLinkKind_View]" + codeSelectionQuery)) {
				while (readerBaseLinkKind.Read()) {
					kind = buildLinkKind(nodeSet, readerBaseLinkKind, true, transaction);
				}
			}
			
			using (DbDataReader readerBaseLinkKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [ModeLinkKind_View]" + codeSelectionQuery)) {
				while (readerBaseLinkKind.Read()) {
					kind = buildLinkKind(nodeSet, readerBaseLinkKind, false, transaction);
				}
			}
		    
		    return kind;
		}

		/// <summary>
		/// isBase chooses between the base and mode views' meaning. Only an implemented mode row
		/// produces a mode kind, and lazy loading is read only for base rows.
		/// </summary>
		private LinkKind buildLinkKind(NodeSet nodeSet, DbDataReader linkKindReader, bool isBase, BaseTransaction transaction) {
			LinkKind kind = null;

			// Base

			if (isBase) {
				kind = new LinkKind(nodeSet, transaction, SQLServerTools.GetString("Code", linkKindReader), KindType.Base);
			}

			// Mode

			else {
				bool implemented = SQLServerTools.GetBoolean("Implemented", linkKindReader);
				if (implemented) {
					kind = new LinkKind(nodeSet, transaction, SQLServerTools.GetString("Code", linkKindReader), KindType.Mode);
				}
			}

			// Basic properties

			if (!ReferenceEquals(kind, null)) {
				setKindAttributes(kind, isBase, linkKindReader, transaction);
			}

		    return kind;
        }


		/// <summary>
		/// Turns each inheritance layer row into a kind and records its code in
		/// InheritanceLayerKindNames, which isInheritanceLayer later consults while loading nodes.
		/// "iRoot" becomes a mandatory Only kind under the root kind. Every other layer becomes a
		/// base tree kind whose plural is its code plus "s" (for example "Vehicle" gives
		/// "Vehicles"), with a string key "ModePrefixName" of length 1 to 32.
		/// </summary>
		protected Kind BuildInheritanceLayers(NodeSet nodeSet, BaseTransaction transaction, String inheritanceLayerCode) {
		    DbConnection connection = GenericDataAccess.GetConnection(transaction);
		    String codeSelectionQuery = String.IsNullOrEmpty(inheritanceLayerCode) ? "" : " WHERE Code = '" + inheritanceLayerCode.Replace("'", "''") + "'";
		    Kind result = null;

		    using (DbDataReader readerBaseTreeKind = GenericDataAccess.GetReader(connection, "SELECT * FROM [InheritanceLayer_View]" + codeSelectionQuery))
		    {
                while (readerBaseTreeKind.Read())
                {
                    String code = SQLServerTools.GetString("Code", readerBaseTreeKind);
					if (code == "iRoot") {
						result = new OnlyKind(nodeSet, transaction, "iRoot", KindType.Base);
						((OnlyKind) result).SetParentKind(nodeSet.RootKind, transaction);
						((OnlyKind) result).SetIsMandatory(true, transaction);
						result.SetPlural(StringTools.DefaultPlural(result.GetCode(transaction)), transaction);
					} else {
						result = new TreeKind(nodeSet, transaction, SQLServerTools.GetString("Code", readerBaseTreeKind), KindType.Base);
						result.SetPlural(result.GetCode(transaction) + "s", transaction);

						StringKey key = new StringKey((TreeKind) result, transaction);
						key.SetCode("ModePrefixName", transaction);
						key.SetMaxLength(32, transaction);
						key.SetMinLength(1, transaction);
					}

                    InheritanceLayerKindNames.Add(result.GetCode(transaction));
                }
        }
		    return result;
        }

		/// <summary>
		/// Completes one kind by loading its relations and recursing so that each related kind is
		/// completed before it is attached. heapKindsTreated is shared across the recursion and
		/// stops a heap kind from being processed twice. Relations are read by GUID, so
		/// kindsByGuids must be filled. A kind that is still incomplete at the end is only logged.
		/// </summary>
		protected override void CompleteKind(NodeSet nodeSet, BaseTransaction transaction, Kind kind, List<HeapKind> heapKindsTreated) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			Log.DsetaDebug("Completing kind '" + kind.GetCode(transaction) + "'");

			// Heap kinds are processed until they appear in heapKindsTreated, whatever
			// GetIsComplete says, so their contributors are attached exactly once.
			if (!kind.GetIsComplete(transaction) || (kind is HeapKind && !heapKindsTreated.Contains((HeapKind) kind))) {
				Guid kindGuid = getKindGuidFromCode(connection, kind.GetCode(transaction));

				if (!kind.IsBaseKind) {
					// Guid.ToString gives the hyphenated form, which SQL Server accepts as a
					// quoted uniqueidentifier literal.
					using (DbDataReader kindReader = this.GenericDataAccess.GetReader(connection,"SELECT CoreKind_GUID FROM [LinkBetweenModeAndCore_View] where ModeKind_GUID = '" + kindGuid + "'")) {
						// All core GUIDs are read into a list before the recursion starts, so the
						// recursion works from a finished list of GUIDs.
						List<Guid> coreKindGuids = new List<Guid>();

						while (kindReader.Read())	{
							coreKindGuids.Add(kindReader.GetGuid(0));
						}

						foreach (Guid coreKindGuid in coreKindGuids) {
							String kindCode = getKindCodeFromGuid(coreKindGuid);
							Kind coreKind = nodeSet.FindKind(kindCode, transaction);
							CompleteKind(nodeSet, transaction, coreKind, heapKindsTreated);
							kind.AddCoreKind(coreKind, transaction);
						}
					}

					// Mode kinds take their lazy loading setting from their base kind, since
					// setKindAttributes reads it only for base rows.
					kind.SetLazyLoading(kind.GetBaseKind(transaction).GetLazyLoading(transaction), transaction);
				}
				else if (kind is TreeKind) {
					// A tree kind's parent is first looked for in TreeKind_View. Kinds built as
					// inheritance layers have no row there, so when nothing is found the parent is
					// taken from InheritanceLayer_View.
					bool parentKindFound = false;

					using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, "SELECT S_ParentKind_GUID FROM [TreeKind_View] where GUID = '" + kindGuid + "'"))	{
						List<Guid> parentKindGuids = new List<Guid>();

						while (kindReader.Read()) {
							parentKindGuids.Add(kindReader.GetGuid(0));
						}

						foreach (Guid parentKindGuid in parentKindGuids) {
							String kindCode = getKindCodeFromGuid(parentKindGuid);
							Kind parentKind = nodeSet.FindKind(kindCode, transaction);
							CompleteKind(nodeSet, transaction, parentKind, heapKindsTreated);
							((TreeKind) kind).SetParentKind(parentKind, transaction);
							parentKindFound = true;
						}
					}

					if (!parentKindFound) {
						using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, "SELECT S_ParentInheritanceLayer_GUID FROM [InheritanceLayer_View] where GUID = '" + kindGuid + "'"))
						{
							List<Guid?> parentKindGuids = new List<Guid?>();

							while (kindReader.Read()) {
								if(!kindReader.IsDBNull(0)) {
									parentKindGuids.Add(kindReader.GetGuid(0));
								}
								else {
									parentKindGuids.Add(null);
								}

							}

							foreach (Guid? parentKindGuid in parentKindGuids) {
								String kindCode = getKindCodeFromGuid(parentKindGuid.Value);
								Kind parentKind = nodeSet.FindKind(kindCode, transaction);
								CompleteKind(nodeSet, transaction, parentKind, heapKindsTreated);
								((TreeKind)kind).SetParentKind(parentKind, transaction);

							}
						}
					}

				}
				else if (kind is LinkKind) {
					// Ordering by Rank fixes the order of the link kind's KeyKinds, which other
					// code relies on, for example KeyKinds[0] in the uniqueness rules and the
					// order of key parent columns.
					using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, "SELECT * FROM [KeyKind_View] where BaseLinkKind_GUID = '" + kindGuid + "' ORDER by Rank")) {
						List<String[]> keyKindInfos = new List<String[]>();
						List<Guid> keyKindGuids = new List<Guid>();

						while (kindReader.Read()) {
						    // The CanFreeze column is optional. When the reader's schema has no
						    // such column, the key kind defaults to "true".
						    bool hasCanBeFrozen = kindReader.GetSchemaTable().Select("ColumnName = 'CanFreeze'").Length > 0;
                            
                            // Each entry holds Version, ReverseVersion, Description, Rank and
                            // CanFreeze as strings. Boolean.ToString gives "True" or "False", and
                            // Boolean.Parse reads either that or the literal "true" without regard
                            // to case.
                            keyKindInfos.Add(new String[] {
							SQLServerTools.GetString("Version", kindReader),
							SQLServerTools.GetString("ReverseVersion", kindReader),
							SQLServerTools.GetString("Description", kindReader),
							SQLServerTools.GetInt32("Rank", kindReader).ToString(),
                            (hasCanBeFrozen ?
                                 SQLServerTools.GetBoolean("CanFreeze",kindReader).ToString() : "true"),
							});

							keyKindGuids.Add((Guid) SQLServerTools.GetGuid("S_KeyParentKind_GUID", kindReader));
						}
				
						// keyKindGuids is filled in the same loop as keyKindInfos, so the same
						// index pairs each key kind's details with its parent kind GUID.
						int index = 0;
						foreach (String[] keyKindInfo in keyKindInfos) {
							Kind parentKind = nodeSet.FindKind(getKindCodeFromGuid(keyKindGuids[index]), transaction);
							CompleteKind(nodeSet, transaction, parentKind, heapKindsTreated);

							// Key kinds are created in Rank order, each with its completed parent
							// kind and its version string.
							KeyKind keyKind = new KeyKind((LinkKind)kind, parentKind, keyKindInfo[0], transaction);
							keyKind.SetReverseVersion(keyKindInfo[1], transaction);
							keyKind.SetDescription(keyKindInfo[2], transaction);
							keyKind.SetCanBeFrozen(Boolean.Parse(keyKindInfo[4]), transaction);


						    index++;
						}
					}
				}
				else if (kind is OnlyKind) {
					// An Only kind's single parent comes from OnlyKind_View, and it is completed
					// before being set.
					using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, "SELECT S_ParentKind_GUID FROM [OnlyKind_View] where GUID = '" + kindGuid + "'"))
					{
						List<Guid> parentKindGuids = new List<Guid>();

						while (kindReader.Read())
						{
							parentKindGuids.Add(kindReader.GetGuid(0));
						}

						foreach (Guid parentKindGuid in parentKindGuids)
						{
							String kindCode = getKindCodeFromGuid(parentKindGuid);
							Kind parentKind = nodeSet.FindKind(kindCode, transaction);
							CompleteKind(nodeSet, transaction, parentKind, heapKindsTreated);
							((OnlyKind)kind).SetParentKind(parentKind, transaction);
						}
					}
				}
				
				else if (kind is HeapKind) {
					// The heap kind is marked before its contributors are completed, so a
					// contributor chain that leads back to this heap kind does not process it
					// again.
					heapKindsTreated.Add((HeapKind) kind);
					
					using (DbDataReader kindReader = this.GenericDataAccess.GetReader(connection,"SELECT ContributorDsetaClass_GUID FROM [ContributionLink_View] where BaseHeapKind_GUID = '" + kindGuid + "'")) {
						List<Guid> dsetaClassGuids = new List<Guid>();

						while (kindReader.Read()) {
							dsetaClassGuids.Add(kindReader.GetGuid(0));
						}

						foreach(Guid dsetaClassGuid in dsetaClassGuids) {
							// The contribution link names a class GUID, not a kind. It is first
							// turned into the contributor kind GUID and then into a code through
							// kindsByGuids.
							Guid contributorKindGuid = getContributorGuidFromDsetaClass(connection, dsetaClassGuid);
							String kindCode = getKindCodeFromGuid(contributorKindGuid);

							Kind contributorKind = nodeSet.FindKind(kindCode, transaction);
							CompleteKind(nodeSet, transaction, contributorKind, heapKindsTreated);
							((HeapKind) kind).GetContributorKinds(transaction).Add(contributorKind, transaction);
						}
					}
				}
			}

			// An incomplete kind is logged as an error but not thrown, so building continues with
			// the remaining kinds.
			if (!kind.GetIsComplete(transaction)) {
				Log.CodeError("Kind '" + kind.GetCode(transaction) + "' is still not complete !");
			}
		}

	    protected override void AddKindFields(NodeSet nodeSet, BaseTransaction transaction) {
			AddKindFields(nodeSet,transaction,null);
		}

		protected override void AddKindStates(NodeSet nodeSet, BaseTransaction transaction) {
			AddKindStates(nodeSet, transaction, null);
		}

		protected override void AddKindTriggers(NodeSet nodeSet, BaseTransaction transaction) {
			AddKindTriggers(nodeSet, transaction, null);
		}


		/// <summary>
		/// Reads one view per field type and attaches each row to the kind that owns its property
		/// group. Common settings (nullability, default, description, rank, both uniqueness flags)
		/// are read for every type, followed by the bounds or format specific to that type. When
		/// kindCode is set, every view is filtered to that kind's property group.
		/// </summary>
		protected void AddKindFields(NodeSet nodeSet, BaseTransaction transaction, String kindCode) {
			Log.DsetaDebug("Adding kind fields");

			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			// Resolves the code to a kind GUID and then to its property group GUID, embedding the
			// result as a quoted literal in the WHERE clause of every field view.
			String codeSelectionQuery = String.IsNullOrEmpty(kindCode) ? "" : " WHERE PropertyGroup_GUID = '" + getPropertyGroupGuidFromKind(connection,getKindGuidFromCode(connection, kindCode)) + "'";

			using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [StringField_View]" + codeSelectionQuery)) {
				while (fieldReader.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), fieldReader);
					Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
					StringField field = new StringField(kind,transaction,SQLServerTools.GetString("Code", fieldReader));

					field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
					field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
					field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
					field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
					field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader),transaction);
					field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader),transaction);

					field.SetMinLength(SQLServerTools.GetInt32("MinLength", fieldReader), transaction);
					field.SetMaxLength(SQLServerTools.GetInt32("MaxLength", fieldReader), transaction);
				}
			}

			using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [IntField_View]" + codeSelectionQuery)) {
				while (fieldReader.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), fieldReader);
					Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
					IntField field = new IntField(kind,transaction,SQLServerTools.GetString("Code", fieldReader)) ;

					field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
					field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
					field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
					field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
					field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader),transaction);
					field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader),transaction);

					// Bounds are read as nullable, so a NULL column passes null to the setter.
					field.SetMinValue(SQLServerTools.GetNullableInt32("MinValue", fieldReader),transaction);
					field.SetMaxValue(SQLServerTools.GetNullableInt32("MaxValue", fieldReader),transaction);
				}
			}

			using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [BoolField_View]" + codeSelectionQuery)) {
				while (fieldReader.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), fieldReader);
					Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
					BoolField field = new BoolField(kind,transaction,SQLServerTools.GetString("Code", fieldReader)) ;

					field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
					field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
					field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
					field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
					field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader),transaction);
					field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader),transaction);
				}
			}

			using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [DateTimeField_View]" + codeSelectionQuery)) {
				while (fieldReader.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), fieldReader);
					Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
					DateTimeField field = new DateTimeField(kind,transaction,SQLServerTools.GetString("Code", fieldReader)) ;

					field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
					field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
					field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
					field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
					field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader),transaction);
					field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader),transaction);

					field.SetMinValue(SQLServerTools.GetNullableDateTime("MinValue", fieldReader),transaction);
					field.SetMaxValue(SQLServerTools.GetNullableDateTime("MaxValue", fieldReader),transaction);
					field.SetHourOnly(SQLServerTools.GetBoolean("HourOnly", fieldReader), transaction);
					field.SetTimeZoneInvariant(SQLServerTools.GetBoolean("TimeZoneInvariant", fieldReader), transaction);
					field.SetDateOnly(SQLServerTools.GetBoolean("DateOnly", fieldReader), transaction);
					field.SetFormat(SQLServerTools.GetString("Format", fieldReader), transaction);
				}
			}

			using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [DoubleField_View]" + codeSelectionQuery)) {
				while (fieldReader.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), fieldReader);
					Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
					DoubleField field = new DoubleField(kind,transaction,SQLServerTools.GetString("Code", fieldReader)) ;

					field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
					field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
					field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
					field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
					field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader),transaction);
					field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader),transaction);

					field.SetMinValue(SQLServerTools.GetNullableDouble("MinValue", fieldReader),transaction);
					field.SetMaxValue(SQLServerTools.GetNullableDouble("MaxValue", fieldReader),transaction);
				}
			}

			using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [DecimalField_View]" + codeSelectionQuery)) {
				while (fieldReader.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), fieldReader);
					Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
					DecimalField field = new DecimalField(kind,transaction,SQLServerTools.GetString("Code", fieldReader));

					field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
					field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
					field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
					field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
					field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader),transaction);
					field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader),transaction);

					field.SetMinValue(SQLServerTools.GetNullableDecimal("MinValue", fieldReader),transaction);
					field.SetMaxValue(SQLServerTools.GetNullableDecimal("MaxValue", fieldReader),transaction);
				}
			}

			using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [IconField_View]" + codeSelectionQuery)) {
				while (fieldReader.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), fieldReader);
					Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
					FileField field = new FileField(kind,transaction,SQLServerTools.GetString("Code", fieldReader));

					field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
					field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
					field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
					field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
					field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader),transaction);
					field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader),transaction);
					// Icon fields get a fixed maximum size from RuleSetTools instead of a column,
					// and are marked as icons. Image fields below read MaxSize from the database.
					field.SetMaxSize(RuleSetTools.IconFieldMaxSize,transaction);
					field.SetFormat(FileFormat.Icon,transaction);
				}
			}

            using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [ImageField_View]" + codeSelectionQuery)) {
                while (fieldReader.Read()) {
                    Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), fieldReader);
                    Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
                    FileField field = new FileField(kind,transaction,SQLServerTools.GetString("Code", fieldReader));

                    field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
                    field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
                    field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
                    field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
                    field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader),transaction);
                    field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader),transaction);
                    field.SetMaxSize(SQLServerTools.GetNullableInt32("MaxSize", fieldReader),transaction);
                    field.SetFormat(FileFormat.Image,transaction);
                }
            }
            using (DbDataReader fieldReader = GenericDataAccess.GetReader(connection, "SELECT * FROM [RankField_View]" + codeSelectionQuery))
            {
                while (fieldReader.Read())
                {
                    Guid parentKindGuid = (Guid)SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup", ""), fieldReader);
                    Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
                    RankField field = new RankField(kind, transaction, SQLServerTools.GetString("Code", fieldReader));

                    field.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", fieldReader), transaction);
                    field.SetDefaultValue(SQLServerTools.GetString("DefaultValue", fieldReader), transaction);
                    field.SetDescription(SQLServerTools.GetString("Description", fieldReader), transaction);
                    field.SetRank(SQLServerTools.GetInt32("Rank", fieldReader), transaction);
                    field.SetUniqueInKind(SQLServerTools.GetBoolean("UniqueInKind", fieldReader), transaction);
                    field.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", fieldReader), transaction);
                }
            }
		}

		/// <summary>
		/// Builds each state between the kind owning its property group and the kind named by
		/// S_StateParentKind_GUID, identified by its Version. The kind-wide uniqueness flag is read
		/// from the OneToOne column.
		/// </summary>
		protected void AddKindStates(NodeSet nodeSet, BaseTransaction transaction, String kindCode) {
			Log.DsetaDebug("Adding kind states");

			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			String codeSelectionQuery = String.IsNullOrEmpty(kindCode) ? "" : " WHERE PropertyGroup_GUID = '" + getPropertyGroupGuidFromKind(connection,getKindGuidFromCode(connection, kindCode)) + "'";

			using (DbDataReader readerState = GenericDataAccess.GetReader(connection,"SELECT * FROM [State_View]" + codeSelectionQuery)) {
				while (readerState.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), readerState);
					Kind fromKind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);
				
					String toKindCode = getKindCodeFromGuid((Guid) SQLServerTools.GetGuid("S_StateParentKind_GUID", readerState));
					Kind toKind = fromKind.NodeSet.FindKind(toKindCode, transaction);

					State state = new State(fromKind, toKind, SQLServerTools.GetString("Version", readerState), transaction);

					state.SetCode(SQLServerTools.GetString("Code", readerState), transaction);
					state.SetAllowNull(SQLServerTools.GetBoolean("AllowNull", readerState), transaction);
					state.SetDefaultValue(SQLServerTools.GetString("DefaultValue", readerState), transaction);
					state.SetDescription(SQLServerTools.GetString("Description", readerState), transaction);
					state.SetRank(SQLServerTools.GetInt32("Rank", readerState), transaction);
					state.SetUniqueInParent(SQLServerTools.GetBoolean("UniqueInParent", readerState), transaction);
					state.SetUniqueInKind(SQLServerTools.GetBoolean("OneToOne", readerState), transaction);
					state.SetDeleteCascade(SQLServerTools.GetBoolean("DeleteCascade", readerState), transaction);
					state.SetConstrainedByInheritance(SQLServerTools.GetBoolean("ConstrainedByInheritance", readerState), transaction);

					state.SetReverseVersion(SQLServerTools.GetString("ReverseVersion", readerState), transaction);
				}
			}
		}

		/// <summary>
		/// Creates one trigger per row of Trigger_View, attached to the kind of its property group,
		/// with only description and rank read.
		/// </summary>
		protected void AddKindTriggers(NodeSet nodeSet, BaseTransaction transaction, String kindCode) {
	  		Log.DsetaDebug("Adding kind triggers");

			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			String codeSelectionQuery = String.IsNullOrEmpty(kindCode) ? "" : " WHERE PropertyGroup_GUID = '" + getPropertyGroupGuidFromKind(connection,getKindGuidFromCode(connection, kindCode)) + "'";


			using (DbDataReader triggerReader = GenericDataAccess.GetReader(connection,"SELECT * FROM [Trigger_View]" + codeSelectionQuery)) {
				while (triggerReader.Read()) {
					Guid parentKindGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn("PropertyGroup",""), triggerReader);
					Kind kind = nodeSet.FindKind(getKindCodeFromPropertyGroupGuid(parentKindGuid), transaction);

					Trigger trigger = new Trigger(kind,transaction,SQLServerTools.GetString("Code", triggerReader));

					trigger.SetDescription(SQLServerTools.GetString("Description", triggerReader),transaction);
					trigger.SetRank(SQLServerTools.GetInt32("Rank", triggerReader),transaction);
				}
			}
		}




		/// <summary>
		/// Fills the node set's existing root node from the Root table instead of creating a node.
		/// The returned list always holds just that root. If Root had several rows, each would
		/// overwrite the same node in turn.
		/// </summary>
		private List<Node> buildAllNodesForRootKind(NodeSet nodeSet, Kind rootKind, BaseTransaction transaction){
		     DbConnection connection = GenericDataAccess.GetConnection(transaction);
			List<Node> Results = new List<Node>();

			using (DbDataReader rootReader = GenericDataAccess.GetReader(connection, "SELECT * FROM [Root]"))	{
				while (rootReader.Read()) {
					populateNodeFieldsFromDB(nodeSet.Root, rootReader, transaction);
					populateNodeStatesFromDB(nodeSet.Root, nodeSet, rootReader, transaction);
				}
			}

	   		Results.Add(nodeSet.Root);
		    return Results;

	    }

		/// <summary>
		/// Loads every row of each non-abstract mode view of the tree kind as a TreeNode, then
		/// fills its fields and states from the same row. The parent reference depends on the base
		/// kind's parent: the root node, the root's iRoot child, or a parent GUID and type column
		/// on the row. Nodes are created with ConstraintsMode.None.
		/// </summary>
		protected List<Node> buildAllNodesForTreeKind(NodeSet nodeSet, TreeKind treeKind, BaseTransaction transaction){
		     DbConnection connection = GenericDataAccess.GetConnection(transaction);
			Kind parentKind = treeKind.GetParentKind(transaction);

			List<Node> results = new List<Node>();

			foreach (Kind kind in treeKind.GetAllModeKinds(transaction)) {
				TreeKind treeKindMode = (TreeKind) kind;
				if (!treeKindMode.GetIsAbstract(transaction)) {
					using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, "SELECT * FROM " + SQLServerTools.BoxBracket(SQLServerTools.GetViewName(treeKindMode.GetCode(transaction))))) {
						while (kindReader.Read()) {
							object key = null;

							// Inheritance layers have no key column named by their key code. They
							// read "ModePrefixName" as the key, unless the parent is Root, in
							// which case the key stays null.
							if (!isInheritanceLayer(treeKindMode.GetCode(transaction))) {
								String keyColumn = SQLServerTools.GetTreeKeyColumnName(treeKindMode.GetKey(transaction).GetCode(transaction));

								if (treeKindMode.GetKey(transaction) is StringKey) {
									key = SQLServerTools.GetString(keyColumn, kindReader);
								}
								else if (treeKindMode.GetKey(transaction) is IntKey || treeKindMode.GetKey(transaction) is RankKey || treeKindMode.GetKey(transaction) is AutoIncrementKey) {
									key = SQLServerTools.GetInt32(keyColumn, kindReader);
								}
								else if (treeKindMode.GetKey(transaction) is DecimalKey) {
									key = SQLServerTools.GetDecimal(keyColumn, kindReader);
								}
								else if (treeKindMode.GetKey(transaction) is DateTimeKey) {
									key = SQLServerTools.GetDateTime(keyColumn, kindReader);
								}
								else {
									// A key type outside the four handled groups stops loading
									// with an exception instead of creating a node without a key.
									throw new Exception("Unknown Key Type.");
								}
							}
							else if (!parentKind.IsRoot) {
								key = SQLServerTools.GetString("ModePrefixName", kindReader);
							}

							Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), kindReader);
							long nodeVersion = SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), kindReader);

							TreeNode node;
							if (parentKind.IsRoot) {
								node = new TreeNode(treeKindMode, NodeGuid.Get(nodeSet.Root, transaction), key, guid, nodeVersion, transaction, ConstraintsMode.None);
							}
							else if (parentKind.GetCode(transaction) == "iRoot") {
								// iRoot is an Only kind under Root, so a tree kind under iRoot
								// takes as parent the root's child along iRoot's parent relation.
								node = new TreeNode(treeKindMode, nodeSet.Root.ChildNodeGuid(((OnlyKind) parentKind).GetParentRelation(transaction), transaction), key, guid, nodeVersion, transaction, ConstraintsMode.None);
							}
							else {
								Guid parentGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn(parentKind.GetCode(transaction), ""), kindReader);
								// The parent type column holds the code of the parent's concrete
								// mode kind, so the parent reference points at that mode kind and
								// not at the base kind.
								Kind parentKindMode = nodeSet.FindKind(SQLServerTools.GetString(SQLServerTools.GetTypeParentColumn(parentKind.GetCode(transaction), ""), kindReader), transaction);
								node = new TreeNode(treeKindMode, NodeGuid.Get(parentGuid, parentKindMode, transaction), key, guid, nodeVersion, transaction, ConstraintsMode.None);
							}

							populateNodeFieldsFromDB(node, kindReader, transaction);
							populateNodeStatesFromDB(node, nodeSet, kindReader, transaction);
							results.Add(node);
						}
					}
				}
			}

		    return results;
	    }

		/// <summary>
		/// Same pattern as the tree loader, without keys: each non-abstract mode view gives
		/// OnlyNodes whose parent is the root node or the row's parent GUID and type.
		/// </summary>
		private List<Node> buildAllNodesForOnlyKind(NodeSet nodeSet, OnlyKind onlyKind, BaseTransaction transaction){
		     DbConnection connection = GenericDataAccess.GetConnection(transaction);
			Kind parentKind = onlyKind.GetParentKind(transaction);
			List<Node> results = new List<Node>();
			OnlyNode node;

			foreach (Kind kind in onlyKind.GetAllModeKinds(transaction)) {
				OnlyKind onlyKindMode = (OnlyKind) kind;
				if (!onlyKindMode.GetIsAbstract(transaction)) {
					using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, "SELECT * FROM " + SQLServerTools.GetBoxViewName(onlyKindMode.GetCode(transaction)))) {
						while (kindReader.Read()) {
							Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), kindReader);
							long nodeVersion = SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), kindReader);

							if (parentKind.IsRoot) {
								node = new OnlyNode(onlyKindMode, NodeGuid.Get(nodeSet.Root, transaction), guid, nodeVersion, transaction);
							}
							else {
								Guid parentGuid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn(parentKind.GetCode(transaction), ""), kindReader);
								Kind parentKindMode = nodeSet.FindKind(SQLServerTools.GetString(SQLServerTools.GetTypeParentColumn(parentKind.GetCode(transaction), ""), kindReader), transaction);
								node = new OnlyNode(onlyKindMode, NodeGuid.Get(parentGuid, parentKindMode, transaction), guid, nodeVersion, transaction);
							}
							populateNodeFieldsFromDB(node, kindReader, transaction);
							populateNodeStatesFromDB(node, nodeSet, kindReader, transaction);
							results.Add(node);
						}
					}
				}
			}

		    return results;
	    }

		/// <summary>
		/// Loads heap rows, with the contributor as parent. A row not yet loaded becomes a new
		/// HeapNode with fields and states. A row already loaded is only linked as a child
		/// reference from its contributor, if that contributor is loaded too.
		/// </summary>
		private List<Node> buildAllNodesForHeapKind(NodeSet nodeSet, HeapKind heapKind, BaseTransaction transaction){
		     DbConnection connection = GenericDataAccess.GetConnection(transaction);
			List<Node> results = new List<Node>();

			foreach (Kind kind in heapKind.GetAllModeKinds(transaction)) {
				HeapKind heapKindMode = (HeapKind) kind;
				if (!heapKindMode.GetIsAbstract(transaction)) {
					using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, "SELECT * FROM " + SQLServerTools.GetBoxViewName(heapKindMode.GetCode(transaction)))) {
						while (kindReader.Read()) {
							Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), kindReader);
							Guid contributorKey = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetContributorKeyColumn(), kindReader);
							String contributorKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeContributorColumn(), kindReader);
							Kind contributorKind = nodeSet.FindKind(contributorKindCode, transaction);
							long nodeVersion = SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), kindReader);


							// Checking loaded state as well as presence allows a node known only
							// by GUID to be built in full here.
							if (!nodeSet.ContainsNode(guid, transaction) || !nodeSet.GetNodeGuid(guid, transaction).IsLoaded(transaction)) {
								HeapNode heapNode =	new HeapNode(heapKindMode, NodeGuid.Get(contributorKey, contributorKind, transaction), guid, nodeVersion, transaction);
								populateNodeFieldsFromDB(heapNode, kindReader, transaction);
								populateNodeStatesFromDB(heapNode, nodeSet, kindReader, transaction);
								results.Add(heapNode);
							}
							else if (nodeSet.ContainsNode(contributorKey, transaction) && nodeSet.GetNodeGuid(contributorKey, transaction).IsLoaded(transaction)) {
								nodeSet.FindNode(contributorKey, transaction).AddChildReference(heapKind.GetContributorRelation(contributorKind, transaction), NodeGuid.Get(nodeSet.FindNode(guid, transaction), transaction), transaction);
							}
						}
					}
				}
			}

		    return results;
	    }

		/// <summary>
		/// Visits mode kinds in the order GetAllModeKindsTopologicReverse gives. A new row becomes
		/// a LinkNode with its key parents. A row already loaded only gets child references added
		/// from each key parent that is loaded.
		/// </summary>
		private List<Node> buildAllNodesForLinkKind(NodeSet nodeSet, LinkKind linkKind, BaseTransaction transaction){
		     DbConnection connection = GenericDataAccess.GetConnection(transaction);
			List<Node> Results = new List<Node>();

			foreach (Kind kind in linkKind.GetAllModeKindsTopologicReverse(transaction)) {
				LinkKind linkKindMode = (LinkKind) kind;
				if (!linkKindMode.GetIsAbstract(transaction)) {
					using (DbDataReader linkReader = GenericDataAccess.GetReader(connection, "SELECT * FROM " + SQLServerTools.GetBoxViewName(linkKindMode.GetCode(transaction)))) {
						if (linkReader != null) {
							while (linkReader.Read()) {
								Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), linkReader);
								long nodeVersion = (Int64) SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), linkReader);

								List<LinkKeyKindNode> keyParentNodes = getKeyParentNodes(linkReader, nodeSet, linkKindMode, transaction);

								if (!nodeSet.ContainsNode(guid, transaction) || !nodeSet.GetNodeGuid(guid, transaction).IsLoaded(transaction)) {
									LinkNode linkNode =	new LinkNode(linkKindMode, keyParentNodes, guid, nodeVersion, transaction);
									populateNodeFieldsFromDB(linkNode, linkReader, transaction);
									populateNodeStatesFromDB(linkNode, nodeSet, linkReader, transaction);
									Results.Add(linkNode);
								}
								else {
									foreach (LinkKeyKindNode keyParentNode in keyParentNodes) {
										if (keyParentNode.NodeGuid.IsLoaded(transaction)) {
											nodeSet.FindNode(keyParentNode.NodeGuid.Guid, transaction).AddChildReference(keyParentNode.KeyKind, NodeGuid.Get(guid, linkKindMode, transaction), transaction);
										}
									}
								}
							}
						}
					}
				}
			}

		    return Results;
	    }


	    /// <summary>
	    /// Depth-first loader. It loads the nodes of one kind, marks all its mode kinds as
	    /// populated, then recurses into each non-abstract related kind that is not yet populated
	    /// and not lazy. Related kinds are reached through child tree, heap and only kinds, through
	    /// link kinds via key kinds, and through each child state's own kind.
	    /// </summary>
	    private void buildAllNodes(NodeSet nodeSet, bool lazyLoadingEnabled, Kind kind, List<Kind> populatedKinds, BaseTransaction transaction) {
			Log.DsetaDebug("Build all nodes for kind '" + kind.GetCode(transaction) + "'");
            List<Node> nodes = null;

		    // The root kind is tested before TreeKind because the root is handled by its own
		    // loader, which reads the Root table.
		    if (kind.IsRoot) {
				nodes = buildAllNodesForRootKind(nodeSet, (TreeKind) kind, transaction);
			}
			else if (kind is TreeKind) {
				nodes = buildAllNodesForTreeKind(nodeSet, (TreeKind) kind, transaction);
			}

			else if (kind is OnlyKind) {
				nodes = buildAllNodesForOnlyKind(nodeSet, (OnlyKind) kind, transaction);
			}
			
			else if (kind is HeapKind) {
				nodes = buildAllNodesForHeapKind(nodeSet, (HeapKind) kind, transaction);
			}
			
			else if (kind is LinkKind) {
				nodes = buildAllNodesForLinkKind(nodeSet, (LinkKind) kind, transaction);
			}

			// Marking mode kinds before recursing stops cycles: a kind reached again through a
			// state or key kind is skipped by the Contains test.
			populatedKinds.AddRange(kind.GetAllModeKinds(transaction));

			foreach (Kind kindMode in kind.GetAllModeKinds(transaction)) {
				foreach (TreeKind childTreeKind in kindMode.ChildTreeKinds[transaction]) {
					foreach (TreeKind childTreeKindMode in childTreeKind.GetAllModeKinds(transaction)) {
						if (!childTreeKindMode.GetIsAbstract(transaction)) {
							if (!populatedKinds.Contains(childTreeKindMode) && !toLazyLoad(childTreeKindMode, lazyLoadingEnabled, transaction)) {
								buildAllNodes(nodeSet, lazyLoadingEnabled, childTreeKindMode, populatedKinds, transaction);
							}
						}
					}
				}

				foreach (HeapKind childHeapKind in kindMode.ChildHeapKinds[transaction]) {
					foreach (HeapKind childHeapKindMode in childHeapKind.GetAllModeKinds(transaction)) {
						if (!childHeapKindMode.GetIsAbstract(transaction)) {
							if (!populatedKinds.Contains(childHeapKindMode) && !toLazyLoad(childHeapKindMode, lazyLoadingEnabled, transaction)) {
								buildAllNodes(nodeSet, lazyLoadingEnabled, childHeapKindMode, populatedKinds, transaction);
							}
						}
					}
				}

				foreach (OnlyKind childOnleKind in kindMode.ChildOnlyKinds[transaction]) {
					foreach (OnlyKind childOnleKindMode in childOnleKind.GetAllModeKinds(transaction)) {
						if (!childOnleKindMode.GetIsAbstract(transaction)) {
							if (!populatedKinds.Contains(childOnleKindMode) && !toLazyLoad(childOnleKindMode, lazyLoadingEnabled, transaction)) {
								buildAllNodes(nodeSet, lazyLoadingEnabled, childOnleKindMode, populatedKinds, transaction);
							}
						}
					}
				}

				foreach (KeyKind childKeyKind in kindMode.ChildKeyKinds[transaction]) {
					foreach (LinkKind childLinkKindMode in childKeyKind.LinkKind.GetAllModeKinds(transaction)) {
						if (!childLinkKindMode.GetIsAbstract(transaction)) {
							if (!populatedKinds.Contains(childLinkKindMode) && !toLazyLoad(childLinkKindMode, lazyLoadingEnabled, transaction)) {
								buildAllNodes(nodeSet, lazyLoadingEnabled, childLinkKindMode, populatedKinds, transaction);
							}
						}
					}
				}

				foreach (State childState in kindMode.ChildStates[transaction]) {
					foreach (Kind stateKindMode in childState.Kind.GetAllModeKinds(transaction)) {
						if (!stateKindMode.GetIsAbstract(transaction)) {
							if (!populatedKinds.Contains(stateKindMode) && !toLazyLoad(stateKindMode, lazyLoadingEnabled, transaction)) {
								buildAllNodes(nodeSet, lazyLoadingEnabled, stateKindMode, populatedKinds, transaction);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// With lazy loading disabled nothing is deferred. Otherwise the kind's own rule about lazy
		/// or late-loaded parents decides.
		/// </summary>
		private bool toLazyLoad(Kind kind, bool lazyLoadingEnabled, BaseTransaction transaction) {
			if (lazyLoadingEnabled) {
				return kind.LazyLoadingsAreParentsLazyLoadedOrLateLoaded(transaction);
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// Returns an open reader that the caller must dispose. A null GUID builds "WHERE col =
		/// NULL" with no parameter, which matches no row under SQL Server's default ANSI_NULLS
		/// setting.
		/// </summary>
		private DbDataReader getDbReaderFromGuid(DbConnection connection, String viewName, String columnName, Guid? requestedGuid) {
			String guidParameterName = "";
			if (requestedGuid == null){
				guidParameterName = "NULL";
			}
			else {
				guidParameterName = "@GUID";
			}

			String query = " SELECT * FROM " + viewName + " WHERE " + columnName + " = " + guidParameterName;
			DbCommand command = GenericDataAccess.createDbCommand(connection,query, CommandType.Text);
		
			if (requestedGuid != null){
				command.Parameters.Add(SQLServerTools.GetDbParameter(requestedGuid,guidParameterName,GenericDataAccess));
			}
			return command.ExecuteReader(CommandBehavior.Default);
		}

		

		/// <summary>
		/// Builds one LinkKeyKindNode per key kind, in KeyKinds order. Root key kinds point at the
		/// root node without reading columns. Every other key kind reads the GUID and type columns
		/// named from its parent kind code and version.
		/// </summary>
		private List<LinkKeyKindNode> getKeyParentNodes(DbDataReader linkReader, NodeSet nodeSet, LinkKind linkKind, BaseTransaction transaction) {
			List<LinkKeyKindNode> Results = new List<LinkKeyKindNode>();

			foreach (KeyKind keyKind in linkKind.KeyKinds[transaction]) {
				if (keyKind.ParenthoodKind.IsRoot) {
					Results.Add(new LinkKeyKindNode(keyKind, NodeGuid.Get(nodeSet.Root, transaction)));
				}
				else {
					Guid parentGuid = (Guid)SQLServerTools.GetGuid(SQLServerTools.GetGUIDParentColumn(keyKind.ParenthoodKind.GetCode(transaction), keyKind.GetVersion(transaction)), linkReader);

					String parentKindCode = SQLServerTools.GetString(SQLServerTools.GetTypeParentColumn(keyKind.ParenthoodKind.GetCode(transaction), keyKind.GetVersion(transaction)), linkReader);
					Kind parentKind = nodeSet.FindKind(parentKindCode,transaction);

					Results.Add(new LinkKeyKindNode(keyKind, NodeGuid.Get(parentGuid, parentKind, transaction)));
				}
			}

		    return Results;
	    }

		/// <summary>
		/// Reads every field of the node's kind from its column and stores the raw reader value on
		/// the node.
		/// </summary>
		private void populateNodeFieldsFromDB(Node node, DbDataReader nodeReader, BaseTransaction transaction) {
			foreach (Field field in node.GetKind(transaction).Fields[transaction]) {
				object value = SQLServerTools.GetValue(SQLServerTools.GetFieldColumnName(field.GetCode(transaction)), nodeReader);
				node.SetValue(field, value, transaction);
			}
		}

		/// <summary>
		/// Sets each state as a GUID reference without requiring the target to be loaded. A NULL
		/// column becomes Guid.Empty with the state's target kind, and otherwise the type column
		/// supplies the concrete kind.
		/// </summary>
		private void populateNodeStatesFromDB(Node node, NodeSet nodeSet, DbDataReader nodeReader, BaseTransaction transaction) {
			foreach (State state in node.GetKind(transaction).States[transaction]) {
				Guid? guid = SQLServerTools.GetGuid(SQLServerTools.GetStateColumnName(state.GetCode(transaction)), nodeReader);
				String typeValue = SQLServerTools.GetString(SQLServerTools.GetTypeStateColumnName(state.GetCode(transaction)), nodeReader);
				if (guid == null) {
					node.SetNode(state, NodeGuid.Get(Guid.Empty, state.GetStateKind(transaction), transaction),transaction);
				}
				else {
					node.SetNode(state, NodeGuid.Get((Guid)guid, nodeSet.FindKind(typeValue, transaction), transaction), transaction);
				}
			}
		}

		/// <summary>
		/// Re-reads the node's row by GUID and points each non-lazy state at the actual loaded node
		/// through FindNode, instead of a bare GUID reference. States whose target kind is lazy are
		/// left as they were.
		/// </summary>
		private void populateNodeStatesFromDB(Node node, bool lazyLoadingEnabled, BaseTransaction transaction) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);

			DbDataReader nodeReader = getDbReaderFromGuid(connection, SQLServerTools.GetBoxViewName(node.GetKind(transaction).GetCode(transaction)), SQLServerTools.GetBoxGUIDColumn(), node.Guid);
			nodeReader.Read();

			foreach (State state in node.GetKind(transaction).States[transaction]) {
				if (!toLazyLoad(state.GetStateKind(transaction), lazyLoadingEnabled, transaction)) {
					Guid? guid = SQLServerTools.GetGuid(SQLServerTools.GetStateColumnName(state.GetCode(transaction)), nodeReader);
					if (guid == null) {
						node.SetNode(state, NodeGuid.Get(Guid.Empty, state.GetStateKind(transaction), transaction),transaction);
					}
					else {
						node.SetNode(state, node.GetKind(transaction).NodeSet.FindNode((Guid)guid, transaction),transaction);
					}
				}
			}
			nodeReader.Dispose();
		}

	
		/// <summary>
		/// A code counts as an inheritance layer only if BuildInheritanceLayers recorded it
		/// earlier.
		/// </summary>
		private bool isInheritanceLayer(String kindCode) {
			return InheritanceLayerKindNames.Contains(kindCode);
		}


	    /// <summary>
	    /// Loads the LazyLoading kind first and then walks from the root kind. Both walks share
	    /// populatedKinds, so the second skips kinds already loaded by the first.
	    /// </summary>
	    protected override void BuildChildrenNodes(NodeSet nodeSet, bool lazyLoadingEnabled, BaseTransaction transaction) {
	        List<Kind> populatedKinds = new List<Kind>();
            buildAllNodes(nodeSet, lazyLoadingEnabled, nodeSet.FindKind("LazyLoading", transaction), populatedKinds, transaction);
            buildAllNodes(nodeSet, lazyLoadingEnabled, nodeSet.RootKind, populatedKinds, transaction);
	    }

		/// <summary>
		/// Runs the GUID-based state reload for every loaded node of every base kind, one query per
		/// node.
		/// </summary>
		protected override void CompleteNodesWithStates(NodeSet nodeSet, bool lazyLoadingEnabled, BaseTransaction transaction) {
			foreach (Kind kind in nodeSet.GetKinds(transaction)) {
				if (kind.IsBaseKind) {
					foreach (Node node in kind.GetAllLoadedNodes(transaction)) {
						populateNodeStatesFromDB(node, lazyLoadingEnabled, transaction);
					}
				}
			}
		}

	    /// <summary>
	    /// Uses its own read-uncommitted connection and returns the GUID of the first Root row.
	    /// </summary>
	    protected override Guid GetRootGuid() {
	        Guid result;
	        using (DbConnection connection = GenericDataAccess.CreateReadUncommittedConnection()) {
	            using (DbDataReader readerRoot = GenericDataAccess.GetReader(connection, "SELECT * FROM [Root]")) {
	                readerRoot.Read();
	                result = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), readerRoot);
	            }
	        }
	        return result;
	    }

	    /// <summary>
	    /// Loads the tree children of one parent node. Under Root or iRoot every row of the view is
	    /// read, since there is no parent column to filter on. The key column is chosen the same
	    /// way as in the full tree loader, and only fields are filled.
	    /// </summary>
	    protected List<Node> buildRelatedNodes(Node parentNode, TreeKind treeKind, TreeParentRelation treeParentRelation, BaseTransaction transaction) {
	        DbConnection connection = GenericDataAccess.GetConnection(transaction);
			List<Node> Results = new List<Node>();

			foreach (Kind kind in treeKind.GetAllModeKinds(transaction)) {
				TreeKind treeKindMode = (TreeKind) kind;
				if (!treeKindMode.GetIsAbstract(transaction)) {
					String query = "SELECT * FROM " + SQLServerTools.GetBoxViewName(treeKindMode.GetCode(transaction));

					// The parent's kind code, not the node's identity, decides here whether to
					// filter. The Only and link variants compare against the root node instead.
					if (!(parentNode.GetKind(transaction).GetCode(transaction) == "Root" || parentNode.GetKind(transaction).GetCode(transaction) == "iRoot")) {
						query = query + " WHERE " + SQLServerTools.GetGUIDParentColumn(treeParentRelation.GetParentKind(transaction).GetCode(transaction),"") + "= '" + parentNode.Guid + "'";
					}

					using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, query)) {
						while (kindReader.Read()) {
							object key = null;
							String keyColumn = "";
							if (!isInheritanceLayer(treeKindMode.GetCode(transaction))) {
								keyColumn = SQLServerTools.GetTreeKeyColumnName(treeKindMode.GetKey(transaction).GetCode(transaction));
							}
							else {
								keyColumn = "ModePrefixName";
							}
							Key treeKey = treeKindMode.GetKey(transaction);
							if (treeKey is StringKey) {
								key = SQLServerTools.GetString(keyColumn, kindReader);
							}
							else if (treeKey is IntKey || treeKey is RankKey || treeKey is AutoIncrementKey) {
								key = SQLServerTools.GetInt32(keyColumn, kindReader);
							}
							else if (treeKey is DecimalKey) {
								key = SQLServerTools.GetDecimal(keyColumn, kindReader);
							}
							else if (treeKey is DateTimeKey) {
								key = SQLServerTools.GetDateTime(keyColumn, kindReader);
							}
							else {
								throw new Exception("Unknown Key Type.");
							}

							Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), kindReader);
							long nodeVersion = SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), kindReader);
					
							TreeNode node = new TreeNode(treeKindMode, parentNode, key, guid, nodeVersion,transaction);
							populateNodeFieldsFromDB(node, kindReader, transaction);
							Results.Add(node);
						}
					}
				}
			}
		    return Results;
	    }

		/// <summary>
		/// Loads the Only children of one parent node. Every row is read when the parent is the
		/// node set's root, and otherwise rows are filtered by the parent GUID column. States are
		/// not filled.
		/// </summary>
		protected List<Node> buildRelatedNodes(Node parentNode, OnlyKind onlyKind, OnlyParentRelation onlyParentRelation,BaseTransaction transaction) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
			     List<Node> Results = new List<Node>();
				OnlyNode node;

				foreach(Kind kind in onlyKind.GetAllModeKinds(transaction)) {
					OnlyKind onlyKindMode = (OnlyKind) kind;
					if (!onlyKindMode.GetIsAbstract(transaction)) {
						String query = "SELECT * FROM " + SQLServerTools.GetBoxViewName(onlyKindMode.GetCode(transaction));
						if (parentNode != parentNode.GetKind(transaction).NodeSet.Root) {
							query = query + " WHERE " + SQLServerTools.GetGUIDParentColumn(onlyParentRelation.GetParentKind(transaction).GetCode(transaction),"") + "= '" + parentNode.Guid + "'";
						}

						using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, query)) {
							while (kindReader.Read()) {
								Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), kindReader);
								long nodeVersion = SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), kindReader);
						
								node = new OnlyNode(onlyKindMode, parentNode, guid, nodeVersion,transaction);
								populateNodeFieldsFromDB(node, kindReader, transaction);
								Results.Add(node);
							}
					    }
					}
				}
			    return Results;
	    }

		/// <summary>
		/// Loads heap rows whose contributor key column equals the parent node's GUID, one query
		/// per non-abstract mode kind, filling fields only.
		/// </summary>
		protected List<Node> buildRelatedNodes(Node parentNode, HeapKind heapKind, Contributor contributorRelation, BaseTransaction transaction) {
			DbConnection connection = GenericDataAccess.GetConnection(transaction);
		    List<Node> Results = new List<Node>();

			foreach ( Kind kind in heapKind.GetAllModeKinds(transaction)) {
				HeapKind heapKindMode = (HeapKind) kind;
				if (!heapKindMode.GetIsAbstract(transaction)) {
					String query = "SELECT * FROM " + SQLServerTools.GetBoxViewName(heapKindMode.GetCode(transaction));
					query = query + " WHERE " + SQLServerTools.GetContributorKeyColumn() + "= '" + parentNode.Guid + "'";

					using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, query)) {
						while (kindReader.Read()) {
							Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), kindReader);
							long nodeVersion = SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), kindReader);
					
							HeapNode node = new HeapNode(heapKindMode, parentNode, guid, nodeVersion,transaction);
							populateNodeFieldsFromDB(node, kindReader, transaction);
							Results.Add(node);
						}
					}
				}
			}
		    return Results;
	    }

		/// <summary>
		/// Works in two passes. The first reads the GUIDs of every link row under this key parent
		/// from the link kind's view. The second queries each non-abstract mode view in topological
		/// reverse order with an IN list of the GUIDs not yet claimed. For example, with {a,b,c},
		/// if the first mode view returns a and c, the next query asks only for 'b'. The loop stops
		/// once every GUID is claimed.
		/// </summary>
		protected List<Node> buildRelatedNodes(Node parentNode, KeyKind keyKindRelation, BaseTransaction transaction) {
		    DbConnection connection = GenericDataAccess.GetConnection(transaction);
		    List<Node> Results = new List<Node>();
			String query = "SELECT * FROM " + SQLServerTools.GetBoxViewName(keyKindRelation.LinkKind.GetCode(transaction));
			if (parentNode != parentNode.GetKind(transaction).NodeSet.Root) {
				query = query + " WHERE " + SQLServerTools.GetGUIDParentColumn(keyKindRelation.ParenthoodKind.GetCode(transaction),keyKindRelation.GetVersion(transaction)) + "= '" + parentNode.Guid + "'";
			}

			List<Guid?> guids = new List<Guid?>();

			using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, query)) {
				while (kindReader.Read()) {
					guids.Add(SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), kindReader));
				}
			}

			if (guids.Count != 0) {
				foreach (LinkKind linkKind in keyKindRelation.LinkKind.GetAllModeKindsTopologicReverse(transaction)) {
					if (!linkKind.GetIsAbstract(transaction)) {
						String optimizedQuery = "";
						foreach (Guid guid in guids) {
							if (optimizedQuery != "") {
								optimizedQuery += ",";
							}
							optimizedQuery += "'" + guid + "'";
						}

						String linkViewQuery = "SELECT * FROM " + SQLServerTools.GetBoxViewName(linkKind.GetCode(transaction)) + " WHERE " + SQLServerTools.GetGUIDColumn() + " IN (" + optimizedQuery + ")";

						using (DbDataReader kindReader = GenericDataAccess.GetReader(connection, linkViewQuery)) {
							if (kindReader.HasRows) {
								while (kindReader.Read()) {
									Guid guid = (Guid) SQLServerTools.GetGuid(SQLServerTools.GetGUIDColumn(), kindReader);

									// Removal affects only the IN list of the next mode kind. The
									// current query text was built before the loop.
									guids.Remove(guid);

									long nodeVersion = SQLServerTools.GetInt64(SQLServerTools.GetVersionColumn(), kindReader);
									List<LinkKeyKindNode> keyParentNodes = getKeyParentNodes(kindReader, parentNode.GetKind(transaction).NodeSet, keyKindRelation.LinkKind, transaction);
	
									if (keyParentNodes != null) {
										Node[] keyParentNodesArray = new Node[keyParentNodes.Count];
										for (int i = 0; i < keyParentNodes.Count; i++)	{
											keyParentNodesArray[i] = keyParentNodes[i].NodeGuid.GetNode(transaction);
										}

										// A link with the same key parent nodes that already
										// exists in the link kind is not created again.
										if (linkKind.GetNode(transaction, keyParentNodesArray) == null) {
											LinkNode node = new LinkNode(linkKind, keyParentNodes, guid, nodeVersion, transaction);
											populateNodeFieldsFromDB(node, kindReader, transaction);
											Results.Add(node);
										}
									}
								}
							}
						}
					}

					// Once every GUID has been matched to a mode kind, the remaining mode views
					// are not queried.
					if (guids.Count == 0) {
						break;
					}
				}
			}

		    return Results;
	    }
    }
}
