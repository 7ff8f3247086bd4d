/*
 * Exposes a set of read-only boolean checks on an Icon, each telling whether the string that Node
 * produces from its keys equals one fixed literal. Every getter takes the same path: it opens a
 * ReadableUsableTransaction over the node set reached through typedRuleSet.WritableNodeSet, passes
 * that transaction to Node.GetStringFromKeys, compares the result with its literal, and lets the
 * using block dispose the transaction. No state is kept between calls, and each property read does
 * its own lookup, so the properties can be read in any order. Because all the literals differ, at
 * most one of these properties is true for any single lookup.
 */
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
namespace Norrizo.Ralvivia.TypedRuleSet
{
		public partial class Icon : __TypedRuleSetObject
		{
			/// <summary>
			/// True only when the key string is exactly "OutgoingAction". Every other getter in
			/// this class has the same body and differs only in the literal it compares against.
			/// </summary>
			public bool IsOutgoingAction
			{
				get
				{
					// A new transaction is created for each property read and belongs to this
					// getter alone. The using block disposes it both on the normal return and when
					// GetStringFromKeys throws, so no transaction outlives the call. If
					// typedRuleSet or its WritableNodeSet is null, this line throws a
					// NullReferenceException before any comparison happens.
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						// C# string == compares values ordinally and is case-sensitive. A key
						// string of "outgoingaction" or "OutgoingAction " (with a trailing space)
						// therefore gives false, and a null key string also gives false rather
						// than throwing. The comparison runs before the using block ends, so the
						// lookup always happens while the transaction is still open.
						return Node.GetStringFromKeys(trans) == "OutgoingAction";
					}
				}
			}
			/// <summary>
			/// Only an exact match counts. If the key string is "PrintingPageTable", this property
			/// is false and IsPrintingPageTable is true, because no getter here tests a prefix.
			/// </summary>
			public bool IsPrinting
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "Printing";
					}
				}
			}
			public bool IsPrintingPageTable
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PrintingPageTable";
					}
				}
			}
			/// <summary>
			/// Reading IsPrintingPageTable and then IsPrintingPageTableColumn opens two separate
			/// transactions. Nothing in these getters ties the two results to the same state of the
			/// node set. A caller that needs both answers from one consistent state has to read the
			/// key string once rather than chain several checks.
			/// </summary>
			public bool IsPrintingPageTableColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PrintingPageTableColumn";
					}
				}
			}
			public bool IsPrintingPageText
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PrintingPageText";
					}
				}
			}
			/// <summary>
			/// Matches only "Property". Six other literals in this class begin with "Property", and
			/// each has its own getter. A key string such as "PropertyGroup" leaves this one false
			/// and makes IsPropertyGroup true.
			/// </summary>
			public bool IsProperty
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "Property";
					}
				}
			}
			public bool IsPropertyColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PropertyColumn";
					}
				}
			}
			public bool IsPropertyEvaluator
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PropertyEvaluator";
					}
				}
			}
			public bool IsPropertyGroup
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PropertyGroup";
					}
				}
			}
			/// <summary>
			/// Abbreviations inside a literal, such as "Dse" here, are compared character for
			/// character like the rest of it. "PropertyOutDSE" would match no property in this
			/// class.
			/// </summary>
			public bool IsPropertyOutDse
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PropertyOutDse";
					}
				}
			}
			public bool IsPropertyUpdatingIncomingEvent
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PropertyUpdatingIncomingEvent";
					}
				}
			}
			public bool IsPropertyUpdatingInDse
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "PropertyUpdatingInDse";
					}
				}
			}
			public bool IsRankedConfig
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "RankedConfig";
					}
				}
			}
			public bool IsRankField
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "RankField";
					}
				}
			}
			/// <summary>
			/// "Role" and "RoleContributor" are separate exact matches. Telling whether an icon
			/// belongs to either one takes two reads, and so two transactions.
			/// </summary>
			public bool IsRole
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "Role";
					}
				}
			}
			public bool IsRoleContributor
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "RoleContributor";
					}
				}
			}
			public bool IsService
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "Service";
					}
				}
			}
			public bool IsSortColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "SortColumn";
					}
				}
			}
			public bool IsSorting
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "Sorting";
					}
				}
			}
			/// <summary>
			/// "SortingFiltering" is not reported by IsSorting. Each of the three sorting-related
			/// literals (SortColumn, Sorting, SortingFiltering) needs its own property read.
			/// </summary>
			public bool IsSortingFiltering
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "SortingFiltering";
					}
				}
			}
			/// <summary>
			/// The five literals beginning with "Sql" are all distinct, exact matches. A key string
			/// of "SqlProcedureNonQuery" sets only this property and leaves IsSqlService false.
			/// </summary>
			public bool IsSqlProcedureNonQuery
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "SqlProcedureNonQuery";
					}
				}
			}
			public bool IsSqlProcedureReader
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "SqlProcedureReader";
					}
				}
			}
			public bool IsSqlScriptNonQuery
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "SqlScriptNonQuery";
					}
				}
			}
			public bool IsSqlScriptReader
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "SqlScriptReader";
					}
				}
			}
			public bool IsSqlService
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "SqlService";
					}
				}
			}
			/// <summary>
			/// True only for "State". "StateColumn" and "StateEvaluator" are tested by the two
			/// getters that follow.
			/// </summary>
			public bool IsState
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "State";
					}
				}
			}
			public bool IsStateColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "StateColumn";
					}
				}
			}
			public bool IsStateEvaluator
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "StateEvaluator";
					}
				}
			}
			public bool IsStringField
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "StringField";
					}
				}
			}
			public bool IsSynthesis
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "Synthesis";
					}
				}
			}
			public bool IsSystemIncomingEvent
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "SystemIncomingEvent";
					}
				}
			}
			public bool IsTextStyle
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TextStyle";
					}
				}
			}
			public bool IsTheme
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "Theme";
					}
				}
			}
			public bool IsTreeGuiVertex
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeGuiVertex";
					}
				}
			}
			/// <summary>
			/// "TreeKey" matches neither "TreeKeyColumn", "TreeKeyEvaluator" nor "TreeKeyOutDse".
			/// Each of those four strings selects exactly one of the four TreeKey getters.
			/// </summary>
			public bool IsTreeKey
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKey";
					}
				}
			}
			public bool IsTreeKeyColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKeyColumn";
					}
				}
			}
			public bool IsTreeKeyEvaluator
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKeyEvaluator";
					}
				}
			}
			public bool IsTreeKeyOutDse
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKeyOutDse";
					}
				}
			}
			/// <summary>
			/// Fifteen literals here begin with "TreeKind", and this getter matches only the bare
			/// one. Worked example: a key string of "TreeKind_IntKey" makes IsTreeKind false,
			/// IsTreeKind_IntKey true, and IsTreeKind_IntKey_Abstract false. Checking whether an
			/// icon is any TreeKind variant therefore takes fifteen reads and fifteen transactions.
			/// </summary>
			public bool IsTreeKind
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind";
					}
				}
			}
			/// <summary>
			/// The underscore-separated suffixes are part of the exact literal, and their case
			/// matters. "TreeKind_AutoIncrementKey_DIS" matches none of the three AutoIncrementKey
			/// getters, because they compare against "_Abstract", "_dis" or no suffix at all.
			/// </summary>
			public bool IsTreeKind_AutoIncrementKey
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_AutoIncrementKey";
					}
				}
			}
			public bool IsTreeKind_AutoIncrementKey_Abstract
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_AutoIncrementKey_Abstract";
					}
				}
			}
			public bool IsTreeKind_AutoIncrementKey_dis
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_AutoIncrementKey_dis";
					}
				}
			}
			public bool IsTreeKind_dis
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_dis";
					}
				}
			}
			public bool IsTreeKind_IntKey
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_IntKey";
					}
				}
			}
			/// <summary>
			/// The order of suffixes matters. "TreeKind_IntKey_Abstract_dis" is true only in
			/// IsTreeKind_IntKey_Abstract_dis, and a string like "TreeKind_IntKey_dis_Abstract"
			/// would satisfy none of the IntKey getters.
			/// </summary>
			public bool IsTreeKind_IntKey_Abstract
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_IntKey_Abstract";
					}
				}
			}
			public bool IsTreeKind_IntKey_Abstract_dis
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_IntKey_Abstract_dis";
					}
				}
			}
			public bool IsTreeKind_IntKey_dis
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_IntKey_dis";
					}
				}
			}
			public bool IsTreeKind_StringKey
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_StringKey";
					}
				}
			}
			/// <summary>
			/// "TreeKind_StringKey_A_dis" is its own literal, distinct from
			/// "TreeKind_StringKey_Abstract" and "TreeKind_StringKey_dis". Since the test is exact
			/// equality, this property is true only when the key string contains "_A_dis" exactly
			/// as written.
			/// </summary>
			public bool IsTreeKind_StringKey_A_dis
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_StringKey_A_dis";
					}
				}
			}
			public bool IsTreeKind_StringKey_Abstract
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_StringKey_Abstract";
					}
				}
			}
			public bool IsTreeKind_StringKey_dis
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKind_StringKey_dis";
					}
				}
			}
			/// <summary>
			/// This literal has no underscore after "TreeKind", so it can never be confused with
			/// the underscore variants. It is still a different exact string from "TreeKindKeys",
			/// which the next getter tests.
			/// </summary>
			public bool IsTreeKindKeyDetails
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKindKeyDetails";
					}
				}
			}
			public bool IsTreeKindKeys
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeKindKeys";
					}
				}
			}
			/// <summary>
			/// "TreeOutDse", "TreeKeyOutDse" and "TreeUpdatingOutDse" share a suffix but are
			/// compared as whole strings. Each one makes only its own property true.
			/// </summary>
			public bool IsTreeOutDse
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeOutDse";
					}
				}
			}
			public bool IsTreeParentColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeParentColumn";
					}
				}
			}
			/// <summary>
			/// "TreeParentColumn" and "TreeParentNodeColumn" differ only by "Node" in the middle.
			/// An exact comparison keeps them apart, and a key string of one leaves the other
			/// getter false.
			/// </summary>
			public bool IsTreeParentNodeColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeParentNodeColumn";
					}
				}
			}
			public bool IsTreeUpdatingOutDse
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeUpdatingOutDse";
					}
				}
			}
			public bool IsTreeView
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeView";
					}
				}
			}
			public bool IsTreeWayVertex
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TreeWayVertex";
					}
				}
			}
			public bool IsTriggerColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TriggerColumn";
					}
				}
			}
			public bool IsTriggerEvaluator
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "TriggerEvaluator";
					}
				}
			}
			/// <summary>
			/// The digits and the underscore are part of the literal. Only the exact key string
			/// "UnderlyingMarket3_32" makes this true; a string with different digits or separator
			/// makes it false.
			/// </summary>
			public bool IsUnderlyingMarket3_32
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "UnderlyingMarket3_32";
					}
				}
			}
			/// <summary>
			/// Matches only the full literal "UniqueChildMergedViewColumn". No other getter in this
			/// class tests a string beginning with "Unique", so a key string with any other
			/// spelling leaves every property false.
			/// </summary>
			public bool IsUniqueChildMergedViewColumn
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "UniqueChildMergedViewColumn";
					}
				}
			}
			/// <summary>
			/// "UpdatingIncomingEvent" differs from "PropertyUpdatingIncomingEvent" and
			/// "SystemIncomingEvent". Those strings make this getter false, because == compares the
			/// whole value and never a suffix.
			/// </summary>
			public bool IsUpdatingIncomingEvent
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "UpdatingIncomingEvent";
					}
				}
			}
			public bool IsUpdatingInDse
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "UpdatingInDse";
					}
				}
			}
			public bool IsUpdatingOutgoingHeapNodeAction
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "UpdatingOutgoingHeapNodeAction";
					}
				}
			}
			public bool IsUpdatingOutgoingLinkNodeAction
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "UpdatingOutgoingLinkNodeAction";
					}
				}
			}
			/// <summary>
			/// Only the literal decides the result; the property name plays no part in the
			/// comparison. Changing this string changes which stored key strings match.
			/// "UpdatingOutgoingHeapNodeAction" and "UpdatingOutgoingLinkNodeAction" both leave
			/// this getter false, because they differ from "UpdatingOutgoingNodeAction" in the
			/// middle of the string.
			/// </summary>
			public bool IsUpdatingOutgoingNodeAction
			{
				get
				{
					using (var trans = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					{
						return Node.GetStringFromKeys(trans) == "UpdatingOutgoingNodeAction";
					}
				}
			}
		}
}
