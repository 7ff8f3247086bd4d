/*
 * Typed collection classes for rule-set objects, each built on __TypedRuleSetObjectList<T> and
 * tied to the TypedRuleSet that owns the items. Read-only properties walk the items in enumeration
 * order and gather one related value per item: related objects go into a Common.UniqueLinkedList
 * that is wrapped in the matching typed collection, and scalar values go into a plain List. The
 * "AcrossList" methods assign one value to every item inside a TypedRuleSetBuffer opened on the
 * shared rule set, then call Send. The SortBy methods hand a static Comparison delegate to the
 * base Sort and cast the result back to the derived collection type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using System.Collections.Concurrent;

using Common = Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet{ 
	/// <summary>
	/// Collection of SqlProcedureNonQuery items; besides flat projections it can walk each
	/// procedure's node to reach child function and argument nodes.
	/// </summary>
	public class SqlProceduresNonQuery : __TypedRuleSetObjectList<SqlProcedureNonQuery>
	{		
		/// <summary>
		/// Both constructors only forward to the base, so callers can supply either a
		/// UniqueLinkedList or a List of items with the same result type.
		/// </summary>
		internal SqlProceduresNonQuery(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<SqlProcedureNonQuery> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal SqlProceduresNonQuery(TypedRuleSet typedRuleSet, List<SqlProcedureNonQuery> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public ExternalServiceBases ExternalServiceBases
		{
			get
			{
				// Each read builds a new list and a new wrapper, so two reads give two separate
				// ExternalServiceBases objects rather than a cached one.
				Common.UniqueLinkedList<ExternalServiceBase> externalServiceBaseList = new Common.UniqueLinkedList<ExternalServiceBase>();
				foreach (SqlProcedureNonQuery sqlProcedureNonQuery in this)
				{
					externalServiceBaseList.Add(sqlProcedureNonQuery.ExternalServiceBase);
				}

				return new ExternalServiceBases(typedRuleSet, externalServiceBaseList);
			}
		}
	 
		public List<string> Names
		{
			get
			{
				// One entry is added per procedure in iteration order, so duplicate and null names
				// are kept and the count always equals the number of procedures.
				List<string> stringList = new List<string>();
				foreach (SqlProcedureNonQuery sqlProcedureNonQuery in this)
				{
					stringList.Add(sqlProcedureNonQuery.Name);
				}

				return stringList;
			}
		}

		/// <summary>
		/// Shared by every instance; string.Compare is culture-sensitive and orders a null name
		/// before any non-null name.
		/// </summary>
		static Comparison<SqlProcedureNonQuery> compareSqlProceduresNonQueryByName = delegate(SqlProcedureNonQuery sqlProcedureNonQuery1, SqlProcedureNonQuery sqlProcedureNonQuery2)
		{
			return string.Compare(sqlProcedureNonQuery1.Name, sqlProcedureNonQuery2.Name);
		};

		public SqlProceduresNonQuery SortByName()
		{
			// The cast assumes the base Sort returns an instance of this derived class; the
			// comparer orders by Name ascending.
			return (SqlProceduresNonQuery)Sort(compareSqlProceduresNonQueryByName);
		}

		public List<string> StoredProcedureNames
		{
			get
			{
				List<string> stringList = new List<string>();
				foreach (SqlProcedureNonQuery sqlProcedureNonQuery in this)
				{
					stringList.Add(sqlProcedureNonQuery.StoredProcedureName);
				}

				return stringList;
			}
		}

		public void SetStoredProcedureNameAcrossList(string value)
		{
			// The buffer is opened before the first assignment and Send runs after the last; if a
			// setter throws, Send is skipped but the using block still disposes the buffer. On an
			// empty list the buffer is still created and Send still called.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (SqlProcedureNonQuery sqlProcedureNonQuery in this)
				{
					sqlProcedureNonQuery.StoredProcedureName = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

		static Comparison<SqlProcedureNonQuery> compareSqlProceduresNonQueryByStoredProcedureName = delegate(SqlProcedureNonQuery sqlProcedureNonQuery1, SqlProcedureNonQuery sqlProcedureNonQuery2)
		{
			return string.Compare(sqlProcedureNonQuery1.StoredProcedureName, sqlProcedureNonQuery2.StoredProcedureName);
		};

		public SqlProceduresNonQuery SortByStoredProcedureName()
		{
			return (SqlProceduresNonQuery)Sort(compareSqlProceduresNonQueryByStoredProcedureName);
		}

		public Kinds SourceKinds
		{
			get
			{
				// Kinds are taken per procedure in order and wrapped with the same rule set so the
				// result can be projected further.
				Common.UniqueLinkedList<Kind> kindList = new Common.UniqueLinkedList<Kind>();
				Kind kind;
				foreach (SqlProcedureNonQuery sqlProcedureNonQuery in this)
				{
					kind = sqlProcedureNonQuery.SourceKind;
					kindList.Add(kind);
				}

				return new Kinds(typedRuleSet, kindList);
			}
		}

		public SqlFunctionsNonQuery SqlFunctionsNonQuery
		{
			get
			{
				Common.UniqueLinkedList<SqlFunctionNonQuery> sqlFunctionNonQueryList = new Common.UniqueLinkedList<SqlFunctionNonQuery>();
				HeapNode heapNode;
				foreach (SqlProcedureNonQuery sqlProcedureNonQuery in this)
				{
					// Looks for a single child node of the SqlFunctionNonQuery structure type
					// under each procedure's node.
					heapNode = sqlProcedureNonQuery.Node.Child(typedRuleSet.Structure.SqlFunctionNonQuery);
					// Procedures without that child are skipped, so three procedures where one
					// lacks the child yield at most two functions.
					if (heapNode != null)
					{
						// A fresh SqlFunctionNonQuery is created from the heap node through New
						// rather than taken from an existing wrapper.
						sqlFunctionNonQueryList.Add(SqlFunctionNonQuery.New(typedRuleSet, heapNode));
					}
				}

				return new SqlFunctionsNonQuery(typedRuleSet, sqlFunctionNonQueryList);
			}
		}

		public SqlArguments SqlArguments
		{
			get
			{
				Common.UniqueLinkedList<SqlArgument> sqlArgumentList = new Common.UniqueLinkedList<SqlArgument>();
				TreeNode treeNode;
				foreach (SqlProcedureNonQuery sqlProcedureNonQuery in this)
				{
					// Flattens all argument children of all procedures into one list, e.g.
					// procedures with 2 and 3 argument children give up to 5 arguments, first
					// procedure's arguments first.
					foreach (Node node in sqlProcedureNonQuery.Node.Children(typedRuleSet.Structure.SqlArgument))
					{
						// The explicit cast throws InvalidCastException if a child node returned
						// here is not a TreeNode.
						treeNode = (TreeNode)node;
						sqlArgumentList.Add(SqlArgument.New(typedRuleSet, treeNode));
					}
				}

				return new SqlArguments(typedRuleSet, sqlArgumentList);
			}
		}

	}

	/// <summary>
	/// Collection of SqlFunctionNonQuery items, projecting their contributors, split by contributor
	/// type, and their target int fields.
	/// </summary>
	public class SqlFunctionsNonQuery : __TypedRuleSetObjectList<SqlFunctionNonQuery>
	{		

		internal SqlFunctionsNonQuery(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<SqlFunctionNonQuery> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal SqlFunctionsNonQuery(TypedRuleSet typedRuleSet, List<SqlFunctionNonQuery> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// An iterator: nothing is read until the caller enumerates, and each enumeration reads
		/// Contributor again from every function, so changes made in between show up.
		/// </summary>
		public IEnumerable<__TypedRuleSetObject> Contributors
		{
			get
			{
				__TypedRuleSetObject contributor;
				foreach (SqlFunctionNonQuery sqlFunctionNonQuery in this)
				{
					contributor = sqlFunctionNonQuery.Contributor;
					// Contributors are yielded unfiltered and unwrapped, typed only as the common
					// base __TypedRuleSetObject.
					yield return contributor;
				} 
			}
		}

		public SqlScriptsNonQuery SqlScriptsNonQueryContributors
		{
			get
			{
				Common.UniqueLinkedList<SqlScriptNonQuery> sqlScriptNonQueryList = new Common.UniqueLinkedList<SqlScriptNonQuery>();
				foreach (SqlFunctionNonQuery sqlFunctionNonQuery in this)
				{
					// The is test is false for null, so functions without a contributor, or whose
					// contributor is another type, are left out.
					if (sqlFunctionNonQuery.Contributor is SqlScriptNonQuery)
					{
						sqlScriptNonQueryList.Add((SqlScriptNonQuery)sqlFunctionNonQuery.Contributor);
					}
				}

				return new SqlScriptsNonQuery(typedRuleSet, sqlScriptNonQueryList);
			}
		}

		public SqlProceduresNonQuery SqlProceduresNonQueryContributors
		{
			get
			{
				Common.UniqueLinkedList<SqlProcedureNonQuery> sqlProcedureNonQueryList = new Common.UniqueLinkedList<SqlProcedureNonQuery>();
				foreach (SqlFunctionNonQuery sqlFunctionNonQuery in this)
				{
					// Same type filter as the script case, keeping only contributors that are
					// SqlProcedureNonQuery.
					if (sqlFunctionNonQuery.Contributor is SqlProcedureNonQuery)
					{
						sqlProcedureNonQueryList.Add((SqlProcedureNonQuery)sqlFunctionNonQuery.Contributor);
					}
				}

				return new SqlProceduresNonQuery(typedRuleSet, sqlProcedureNonQueryList);
			}
		}

		public IntFields TargetIntFields
		{
			get
			{
				// One target field is gathered per function in iteration order and wrapped as
				// IntFields.
				Common.UniqueLinkedList<IntField> intFieldList = new Common.UniqueLinkedList<IntField>();
				IntField intField;
				foreach (SqlFunctionNonQuery sqlFunctionNonQuery in this)
				{
					intField = sqlFunctionNonQuery.TargetIntField;
					intFieldList.Add(intField);
				}

				return new IntFields(typedRuleSet, intFieldList);
			}
		}

	}

	/// <summary>
	/// Collection of SqlCallScript items with per-field lists, bulk setters and sorts for
	/// evaluation order, service info, condition and description.
	/// </summary>
	public class SqlCallsScript : __TypedRuleSetObjectList<SqlCallScript>
	{		
		internal SqlCallsScript(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<SqlCallScript> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal SqlCallsScript(TypedRuleSet typedRuleSet, List<SqlCallScript> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public IncomingEvents IncomingEvents
		{
			get
			{
				Common.UniqueLinkedList<IncomingEvent> incomingEventList = new Common.UniqueLinkedList<IncomingEvent>();
				foreach (SqlCallScript sqlCallScript in this)
				{
					incomingEventList.Add(sqlCallScript.IncomingEvent);
				}

				return new IncomingEvents(typedRuleSet, incomingEventList);
			}
		}
	 
		public List<int> EvaluationOrders
		{
			get
			{
				// Keeps one int per script, so evaluation orders 3, 1, 3 come back as 3, 1, 3.
				List<int> intList = new List<int>();
				foreach (SqlCallScript sqlCallScript in this)
				{
					intList.Add(sqlCallScript.EvaluationOrder);
				}

				return intList;
			}
		}

		/// <summary>
		/// Compares the int values with CompareTo, giving ascending order, e.g. 3, 1, 2 sorts to 1,
		/// 2, 3.
		/// </summary>
		static Comparison<SqlCallScript> compareSqlCallsScriptByEvaluationOrder = delegate(SqlCallScript sqlCallScript1, SqlCallScript sqlCallScript2)
		{
			return sqlCallScript1.EvaluationOrder.CompareTo(sqlCallScript2.EvaluationOrder);
		};

		public SqlCallsScript SortByEvaluationOrder()
		{
			return (SqlCallsScript)Sort(compareSqlCallsScriptByEvaluationOrder);
		}

		public List<string> SqlServiceInfoes
		{
			get
			{
				List<string> stringList = new List<string>();
				foreach (SqlCallScript sqlCallScript in this)
				{
					stringList.Add(sqlCallScript.SqlServiceInfo);
				}

				return stringList;
			}
		}

		/// <summary>
		/// Every script receives the same string; the assignments go through one buffer that is
		/// sent once after the loop.
		/// </summary>
		public void SetSqlServiceInfoAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (SqlCallScript sqlCallScript in this)
				{
					sqlCallScript.SqlServiceInfo = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Culture-sensitive string order on SqlServiceInfo, with null values first.
		/// </summary>
		static Comparison<SqlCallScript> compareSqlCallsScriptBySqlServiceInfo = delegate(SqlCallScript sqlCallScript1, SqlCallScript sqlCallScript2)
		{
			return string.Compare(sqlCallScript1.SqlServiceInfo, sqlCallScript2.SqlServiceInfo);
		};

		public SqlCallsScript SortBySqlServiceInfo()
		{
			return (SqlCallsScript)Sort(compareSqlCallsScriptBySqlServiceInfo);
		}

		public List<string> Conditions
		{
			get
			{
				List<string> stringList = new List<string>();
				foreach (SqlCallScript sqlCallScript in this)
				{
					stringList.Add(sqlCallScript.Condition);
				}

				return stringList;
			}
		}

		public void SetConditionAcrossList(string value)
		{
			// Same buffered pattern: all conditions are set, then one Send.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (SqlCallScript sqlCallScript in this)
				{
					sqlCallScript.Condition = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

		static Comparison<SqlCallScript> compareSqlCallsScriptByCondition = delegate(SqlCallScript sqlCallScript1, SqlCallScript sqlCallScript2)
		{
			return string.Compare(sqlCallScript1.Condition, sqlCallScript2.Condition);
		};

		public SqlCallsScript SortByCondition()
		{
			return (SqlCallsScript)Sort(compareSqlCallsScriptByCondition);
		}

		/// <summary>
		/// One flag per script in order; there is no sort method for this field.
		/// </summary>
		public List<bool> BreaksIfConditionIsTrues
		{
			get
			{
				List<bool> boolList = new List<bool>();
				foreach (SqlCallScript sqlCallScript in this)
				{
					boolList.Add(sqlCallScript.BreaksIfConditionIsTrue);
				}

				return boolList;
			}
		}

		public void SetBreaksIfConditionIsTrueAcrossList(bool value)
		{
			// The same flag is written to every script within one buffer, then sent.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (SqlCallScript sqlCallScript in this)
				{
					sqlCallScript.BreaksIfConditionIsTrue = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

		public List<string> Descriptions
		{
			get
			{
				List<string> stringList = new List<string>();
				foreach (SqlCallScript sqlCallScript in this)
				{
					stringList.Add(sqlCallScript.Description);
				}

				return stringList;
			}
		}

		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (SqlCallScript sqlCallScript in this)
				{
					sqlCallScript.Description = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Description ordering uses culture-sensitive string comparison, null first.
		/// </summary>
		static Comparison<SqlCallScript> compareSqlCallsScriptByDescription = delegate(SqlCallScript sqlCallScript1, SqlCallScript sqlCallScript2)
		{
			return string.Compare(sqlCallScript1.Description, sqlCallScript2.Description);
		};

		public SqlCallsScript SortByDescription()
		{
			return (SqlCallsScript)Sort(compareSqlCallsScriptByDescription);
		}

		public ExternalFunctions ExternalFunctions
		{
			get
			{
				// External functions are read one per script and wrapped with the shared rule set.
				Common.UniqueLinkedList<ExternalFunction> externalFunctionList = new Common.UniqueLinkedList<ExternalFunction>();
				ExternalFunction externalFunction;
				foreach (SqlCallScript sqlCallScript in this)
				{
					externalFunction = sqlCallScript.ExternalFunction;
					externalFunctionList.Add(externalFunction);
				}

				return new ExternalFunctions(typedRuleSet, externalFunctionList);
			}
		}

		public DataProcessingLocations DataProcessingLocations
		{
			get
			{
				// Processing locations are read one per script, in the same way as the external
				// functions.
				Common.UniqueLinkedList<DataProcessingLocation> dataProcessingLocationList = new Common.UniqueLinkedList<DataProcessingLocation>();
				DataProcessingLocation dataProcessingLocation;
				foreach (SqlCallScript sqlCallScript in this)
				{
					dataProcessingLocation = sqlCallScript.DataProcessingLocation;
					dataProcessingLocationList.Add(dataProcessingLocation);
				}

				return new DataProcessingLocations(typedRuleSet, dataProcessingLocationList);
			}
		}

	}

	/// <summary>
	/// Collection of OnlyStateEvaluator items, projecting their evaluators and attributes and
	/// bulk-setting state parent node, value setting order and the once-per-transaction flag.
	/// </summary>
	public class OnlyStateEvaluators : __TypedRuleSetObjectList<OnlyStateEvaluator>
	{		
		internal OnlyStateEvaluators(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<OnlyStateEvaluator> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal OnlyStateEvaluators(TypedRuleSet typedRuleSet, List<OnlyStateEvaluator> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public OneToOneEvaluators OneToOneEvaluators
		{
			get
			{
				// Each evaluator contributes its OneToOneEvaluator in iteration order.
				Common.UniqueLinkedList<OneToOneEvaluator> oneToOneEvaluatorList = new Common.UniqueLinkedList<OneToOneEvaluator>();
				foreach (OnlyStateEvaluator onlyStateEvaluator in this)
				{
					oneToOneEvaluatorList.Add(onlyStateEvaluator.OneToOneEvaluator);
				}

				return new OneToOneEvaluators(typedRuleSet, oneToOneEvaluatorList);
			}
		}

		public Attributes Attributes
		{
			get
			{
				Common.UniqueLinkedList<Attribute> attributeList = new Common.UniqueLinkedList<Attribute>();
				foreach (OnlyStateEvaluator onlyStateEvaluator in this)
				{
					attributeList.Add(onlyStateEvaluator.Attribute);
				}

				return new Attributes(typedRuleSet, attributeList);
			}
		}
	 
		public List<string> StateParentNodes
		{
			get
			{
				// One string per evaluator in order, duplicates and nulls kept.
				List<string> stringList = new List<string>();
				foreach (OnlyStateEvaluator onlyStateEvaluator in this)
				{
					stringList.Add(onlyStateEvaluator.StateParentNode);
				}

				return stringList;
			}
		}

		public void SetStateParentNodeAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (OnlyStateEvaluator onlyStateEvaluator in this)
				{
					onlyStateEvaluator.StateParentNode = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Culture-sensitive string order on StateParentNode, null first.
		/// </summary>
		static Comparison<OnlyStateEvaluator> compareOnlyStateEvaluatorsByStateParentNode = delegate(OnlyStateEvaluator onlyStateEvaluator1, OnlyStateEvaluator onlyStateEvaluator2)
		{
			return string.Compare(onlyStateEvaluator1.StateParentNode, onlyStateEvaluator2.StateParentNode);
		};

		public OnlyStateEvaluators SortByStateParentNode()
		{
			return (OnlyStateEvaluators)Sort(compareOnlyStateEvaluatorsByStateParentNode);
		}

		public List<int> ValueSettingOrders
		{
			get
			{
				List<int> intList = new List<int>();
				foreach (OnlyStateEvaluator onlyStateEvaluator in this)
				{
					intList.Add(onlyStateEvaluator.ValueSettingOrder);
				}

				return intList;
			}
		}

		public void SetValueSettingOrderAcrossList(int value)
		{
			// Gives every evaluator the same order value, e.g. 5 makes each ValueSettingOrder read
			// 5 afterwards, so this collapses any existing ordering among them.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (OnlyStateEvaluator onlyStateEvaluator in this)
				{
					onlyStateEvaluator.ValueSettingOrder = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

		public List<bool> SetOnlyOncePerTransactions
		{
			get
			{
				List<bool> boolList = new List<bool>();
				foreach (OnlyStateEvaluator onlyStateEvaluator in this)
				{
					boolList.Add(onlyStateEvaluator.SetOnlyOncePerTransaction);
				}

				return boolList;
			}
		}

		public void SetSetOnlyOncePerTransactionAcrossList(bool value)
		{
			// The method name is Set followed by the property name SetOnlyOncePerTransaction; it
			// writes one flag to all items inside a single buffer and Send.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (OnlyStateEvaluator onlyStateEvaluator in this)
				{
					onlyStateEvaluator.SetOnlyOncePerTransaction = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

	}

	/// <summary>
	/// Collection of OnlyNodeAction items whose only projection is their
	/// InsertingUpdatingOutgoingNodeAction.
	/// </summary>
	public class OnlyNodeActions : __TypedRuleSetObjectList<OnlyNodeAction>
	{		

		internal OnlyNodeActions(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<OnlyNodeAction> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal OnlyNodeActions(TypedRuleSet typedRuleSet, List<OnlyNodeAction> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
		{
			get
			{
				Common.UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> insertingUpdatingOutgoingNodeActionList = new Common.UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
				foreach (OnlyNodeAction onlyNodeAction in this)
				{
					// One action is read per item and the results are wrapped with the shared rule
					// set.
					insertingUpdatingOutgoingNodeActionList.Add(onlyNodeAction.InsertingUpdatingOutgoingNodeAction);
				}

				return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, insertingUpdatingOutgoingNodeActionList);
			}
		}

	}

	/// <summary>
	/// Collection of mode-to-core links, projecting both ends and the rank of each link.
	/// </summary>
	public class LinksBetweenModeAndCore_Tree_Tree : __TypedRuleSetObjectList<LinkBetweenModeAndCore_Tree_Tree>
	{		

		internal LinksBetweenModeAndCore_Tree_Tree(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<LinkBetweenModeAndCore_Tree_Tree> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal LinksBetweenModeAndCore_Tree_Tree(TypedRuleSet typedRuleSet, List<LinkBetweenModeAndCore_Tree_Tree> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public ModeKinds ModeKinds
		{
			get
			{
				// The mode side of every link, in iteration order.
				Common.UniqueLinkedList<ModeKind> modeKindList = new Common.UniqueLinkedList<ModeKind>();
				foreach (LinkBetweenModeAndCore_Tree_Tree linkBetweenModeAndCore_Tree_Tree in this)
				{
					modeKindList.Add(linkBetweenModeAndCore_Tree_Tree.ModeKind);
				}

				return new ModeKinds(typedRuleSet, modeKindList);
			}
		}

		public Kinds CoreKinds
		{
			get
			{
				// The core side comes back as plain Kinds, the same wrapper type that SourceKinds
				// and KeyParentKinds return.
				Common.UniqueLinkedList<Kind> kindList = new Common.UniqueLinkedList<Kind>();
				foreach (LinkBetweenModeAndCore_Tree_Tree linkBetweenModeAndCore_Tree_Tree in this)
				{
					kindList.Add(linkBetweenModeAndCore_Tree_Tree.CoreKind);
				}

				return new Kinds(typedRuleSet, kindList);
			}
		}
	 
		public List<int> Ranks
		{
			get
			{
				List<int> intList = new List<int>();
				foreach (LinkBetweenModeAndCore_Tree_Tree linkBetweenModeAndCore_Tree_Tree in this)
				{
					intList.Add(linkBetweenModeAndCore_Tree_Tree.Rank);
				}

				return intList;
			}
		}

		public void SetRankAcrossList(int value)
		{
			// Assigns one rank to every link, so afterwards all links compare equal by rank; the
			// writes go through one buffer that is sent once.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (LinkBetweenModeAndCore_Tree_Tree linkBetweenModeAndCore_Tree_Tree in this)
				{
					linkBetweenModeAndCore_Tree_Tree.Rank = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

	}

	/// <summary>
	/// Collection of access-to-role links, projecting either side and the logged flag.
	/// </summary>
	public class LinksBetweenAccessAndRole : __TypedRuleSetObjectList<LinkBetweenAccessAndRole>
	{		

		internal LinksBetweenAccessAndRole(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<LinkBetweenAccessAndRole> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal LinksBetweenAccessAndRole(TypedRuleSet typedRuleSet, List<LinkBetweenAccessAndRole> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public Accesses Accesses
		{
			get
			{
				// One Access per link in order, wrapped as Accesses.
				Common.UniqueLinkedList<Access> accessList = new Common.UniqueLinkedList<Access>();
				foreach (LinkBetweenAccessAndRole linkBetweenAccessAndRole in this)
				{
					accessList.Add(linkBetweenAccessAndRole.Access);
				}

				return new Accesses(typedRuleSet, accessList);
			}
		}

		public Roles Roles
		{
			get
			{
				// One Role per link in order, wrapped as Roles.
				Common.UniqueLinkedList<Role> roleList = new Common.UniqueLinkedList<Role>();
				foreach (LinkBetweenAccessAndRole linkBetweenAccessAndRole in this)
				{
					roleList.Add(linkBetweenAccessAndRole.Role);
				}

				return new Roles(typedRuleSet, roleList);
			}
		}
	 
		public List<bool> Loggeds
		{
			get
			{
				List<bool> boolList = new List<bool>();
				foreach (LinkBetweenAccessAndRole linkBetweenAccessAndRole in this)
				{
					boolList.Add(linkBetweenAccessAndRole.Logged);
				}

				return boolList;
			}
		}

		public void SetLoggedAcrossList(bool value)
		{
			// The same logged flag is written to every link inside one buffer, then sent.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (LinkBetweenAccessAndRole linkBetweenAccessAndRole in this)
				{
					linkBetweenAccessAndRole.Logged = value;
				}

				typedRuleSetBuffer.Send();
			}
		}

	}

	/// <summary>
	/// Collection of KeyKindConstraint items, projecting their mode link kind, key kind and key
	/// parent kind.
	/// </summary>
	public class KeyKindConstraints : __TypedRuleSetObjectList<KeyKindConstraint>
	{		

		internal KeyKindConstraints(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<KeyKindConstraint> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal KeyKindConstraints(TypedRuleSet typedRuleSet, List<KeyKindConstraint> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public ModeLinkKinds ModeLinkKinds
		{
			get
			{
				// The mode link kind of every constraint, in iteration order.
				Common.UniqueLinkedList<ModeLinkKind> modeLinkKindList = new Common.UniqueLinkedList<ModeLinkKind>();
				foreach (KeyKindConstraint keyKindConstraint in this)
				{
					modeLinkKindList.Add(keyKindConstraint.ModeLinkKind);
				}

				return new ModeLinkKinds(typedRuleSet, modeLinkKindList);
			}
		}

		public KeyKinds KeyKinds
		{
			get
			{
				Common.UniqueLinkedList<KeyKind> keyKindList = new Common.UniqueLinkedList<KeyKind>();
				foreach (KeyKindConstraint keyKindConstraint in this)
				{
					keyKindList.Add(keyKindConstraint.KeyKind);
				}

				return new KeyKinds(typedRuleSet, keyKindList);
			}
		}

		public Kinds KeyParentKinds
		{
			get
			{
				// Parent kinds come back as the general Kinds wrapper rather than KeyKinds.
				Common.UniqueLinkedList<Kind> kindList = new Common.UniqueLinkedList<Kind>();
				Kind kind;
				foreach (KeyKindConstraint keyKindConstraint in this)
				{
					kind = keyKindConstraint.KeyParentKind;
					kindList.Add(kind);
				}

				return new Kinds(typedRuleSet, kindList);
			}
		}

	}

	/// <summary>
	/// Collection of HeapEdge items whose only projection is the Edge each one holds.
	/// </summary>
	public class HeapEdges : __TypedRuleSetObjectList<HeapEdge>
	{		

		internal HeapEdges(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<HeapEdge> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		
		internal HeapEdges(TypedRuleSet typedRuleSet, List<HeapEdge> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public Edges Edges
		{
			get
			{
				Common.UniqueLinkedList<Edge> edgeList = new Common.UniqueLinkedList<Edge>();
				foreach (HeapEdge heapEdge in this)
				{
					// One edge per heap edge in iteration order, wrapped with the shared rule set
					// as Edges.
					edgeList.Add(heapEdge.Edge);
				}

				return new Edges(typedRuleSet, edgeList);
			}
		}
	}
}
