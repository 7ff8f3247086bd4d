/*
 * Tests which named setting a Property's node stands for, by reading the node's key string and
 * comparing it with a fixed name. Every getter follows the same path: it opens a
 * ReadableUsableTransaction over the rule set's NodeSet, calls Node.GetStringFromKeys through it,
 * compares the result with one literal, and disposes the transaction when the using block ends.
 * The getters share no cached state, so each call does a fresh read. All the literals differ, so
 * for any one key string at most one of these properties is true.
 */
using System;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract partial class Property : __TypedRuleSetObject, IComparable
	{
		/// <summary>
		/// True only when the node's key string equals "Attribute_AllowNull" as a whole string. The
		/// getter reads no other data from the node, so it says which setting this node is, not any
		/// value attached to it.
		/// </summary>
		public bool IsAttribute_AllowNull
		{
			// Nothing is cached. Each call opens, reads and disposes its own transaction, so code
			// that tests many of these properties in a row pays for one transaction per test.
			get
			{
				// The return expression is evaluated before the using block disposes the
				// transaction, so the read finishes while the transaction is open. Moving
				// GetStringFromKeys after the block would read through a transaction that has
				// already been disposed.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Attribute_AllowNull";
			}
		}

		/// <summary>
		/// Another single-name test. If GetStringFromKeys yields null, the == comparison is false
		/// here and in every other getter, so a node without a key string reads as none of these
		/// settings.
		/// </summary>
		public bool IsAttribute_UniqueInParent
		{
			get
			{
				// The transaction is built on typedRuleSet.WritableNodeSet.NodeSet, so
				// typedRuleSet and its WritableNodeSet must already be set when any of these
				// getters runs.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Attribute_UniqueInParent";
			}
		}

		/// <summary>
		/// Each literal equals the property's name without its leading "Is". The compiler does not
		/// check this, so renaming only one side leaves a getter that compiles but never returns
		/// true for the renamed key.
		/// </summary>
		public bool IsTrigger_ShowInViews
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Trigger_ShowInViews";
			}
		}

		/// <summary>
		/// Whole-string equality means "Field_UniqueInKind" does not match a key that merely starts
		/// or ends with that text.
		/// </summary>
		public bool IsField_UniqueInKind
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Field_UniqueInKind";
			}
		}

		/// <summary>
		/// The three State_ properties are separate tests against separate literals. A node whose
		/// key is "State_OneToOne" gives false here and true only for IsState_OneToOne.
		/// </summary>
		public bool IsState_DeleteCascade
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "State_DeleteCascade";
			}
		}

		public bool IsState_OneToOne
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "State_OneToOne";
			}
		}

		/// <summary>
		/// The comparison has no trimming, so a key string with stray spaces around
		/// "State_ConstrainedByInheritance" returns false.
		/// </summary>
		public bool IsState_ConstrainedByInheritance
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "State_ConstrainedByInheritance";
			}
		}

		/// <summary>
		/// Worked case: a key string "DateTimeField_DateOnly" gives true here and false for
		/// IsDateTimeField_HourOnly and IsDateTimeField_TimeZoneInvariant. A key
		/// "DateTimeField_dateonly" gives false everywhere, because letter case must match.
		/// </summary>
		public bool IsDateTimeField_DateOnly
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "DateTimeField_DateOnly";
			}
		}

		public bool IsDateTimeField_HourOnly
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "DateTimeField_HourOnly";
			}
		}

		public bool IsDateTimeField_TimeZoneInvariant
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "DateTimeField_TimeZoneInvariant";
			}
		}

		public bool IsIconField_UseAsNodeIcon
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "IconField_UseAsNodeIcon";
			}
		}

		public bool IsGetterExpression_ShowInViews
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "GetterExpression_ShowInViews";
			}
		}

		/// <summary>
		/// This and IsClientAddOn_Mandatory differ only in their prefix. Because equality covers
		/// the whole string, neither one matches the other's key.
		/// </summary>
		public bool IsServerAddOn_Mandatory
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ServerAddOn_Mandatory";
			}
		}

		public bool IsClientAddOn_Mandatory
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ClientAddOn_Mandatory";
			}
		}

		/// <summary>
		/// The two Root_ getters follow the same pattern and know nothing about each other. A true
		/// result from one implies false from the other for the same key string.
		/// </summary>
		public bool IsRoot_ReverseModeKindNaming
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Root_ReverseModeKindNaming";
			}
		}

		public bool IsRoot_ClientLazyLoading
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Root_ClientLazyLoading";
			}
		}

		/// <summary>
		/// The literal repeats "Vertex" after the underscore and spells "Readonly" in that case. It
		/// has to be kept exactly as written, or the test stops matching.
		/// </summary>
		public bool IsVertex_VertexIsReadonly
		{
			get
			{
				// Two getters called one after the other use two separate transactions. If the
				// node set changes between the calls, the two results may come from different key
				// strings.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Vertex_VertexIsReadonly";
			}
		}

		public bool IsVertex_UseLabelInTreeView
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Vertex_UseLabelInTreeView";
			}
		}

		public bool IsVertex_UseIconInTreeView
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Vertex_UseIconInTreeView";
			}
		}

		/// <summary>
		/// The "WayVertex_" keys are distinct from the "Vertex_" keys. IsVertex_ getters return
		/// false for a WayVertex_ key, since no prefix matching is done.
		/// </summary>
		public bool IsWayVertex_ViewsAreReadonly
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WayVertex_ViewsAreReadonly";
			}
		}

		public bool IsWayVertex_FavoriteWrappingWayVertex
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WayVertex_FavoriteWrappingWayVertex";
			}
		}

		public bool IsGuiVertex_FollowNextReferenceEdges
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "GuiVertex_FollowNextReferenceEdges";
			}
		}

		/// <summary>
		/// This literal keeps an inner "Is" after the underscore. The naming rule drops only the
		/// leading "Is" of the property name, which is why the property reads
		/// IsEdge_IsNextVertexHidden.
		/// </summary>
		public bool IsEdge_IsNextVertexHidden
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Edge_IsNextVertexHidden";
			}
		}

		public bool IsEdge_AreAllTheNextVerticesHidden
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Edge_AreAllTheNextVerticesHidden";
			}
		}

		public bool IsForwardEdge_AllowInsert
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ForwardEdge_AllowInsert";
			}
		}

		public bool IsForwardEdge_AllowDelete
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ForwardEdge_AllowDelete";
			}
		}

		/// <summary>
		/// This getter and the two that follow differ only in the edge prefix before
		/// "_DataGridShowAutoFilterRow". Each one matches its own full literal and nothing else.
		/// </summary>
		public bool IsForwardTreeEdge_DataGridShowAutoFilterRow
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ForwardTreeEdge_DataGridShowAutoFilterRow";
			}
		}

		public bool IsForwardLinkEdge_DataGridShowAutoFilterRow
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ForwardLinkEdge_DataGridShowAutoFilterRow";
			}
		}

		public bool IsForwardStateEdge_DataGridShowAutoFilterRow
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ForwardStateEdge_DataGridShowAutoFilterRow";
			}
		}

		/// <summary>
		/// "View_ReadOnly" uses a capital O, while "Vertex_VertexIsReadonly" and
		/// "WayVertex_ViewsAreReadonly" do not. Each literal must keep its own casing for the exact
		/// comparison to succeed.
		/// </summary>
		public bool IsView_ReadOnly
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "View_ReadOnly";
			}
		}

		public bool IsView_CollapsedByDefault
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "View_CollapsedByDefault";
			}
		}

		/// <summary>
		/// Both PropertyColumn_AllowUpdate and TreeKeyColumn_AllowUpdate exist. A bare
		/// "AllowUpdate" key matches neither.
		/// </summary>
		public bool IsPropertyColumn_AllowUpdate
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "PropertyColumn_AllowUpdate";
			}
		}

		/// <summary>
		/// The column getters from here through IsContributorNodeColumn_ShowIconInDataGrid each
		/// check one column-prefixed name. The shared suffixes such as "_ShowIcon" and
		/// "_ShowIconInDataGrid" are not tested on their own.
		/// </summary>
		public bool IsStateColumn_TextFilteringEnabled
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "StateColumn_TextFilteringEnabled";
			}
		}

		public bool IsStateColumn_ShowIcon
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "StateColumn_ShowIcon";
			}
		}

		public bool IsStateColumn_AlphabeticalSorting
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "StateColumn_AlphabeticalSorting";
			}
		}

		public bool IsSingleNodeGetterExpressionColumn_ShowIcon
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "SingleNodeGetterExpressionColumn_ShowIcon";
			}
		}

		public bool IsNodeListGetterExpressionColumn_ShowIcon
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "NodeListGetterExpressionColumn_ShowIcon";
			}
		}

		/// <summary>
		/// "_ShowIconInDataGrid" is a longer suffix than the "_ShowIcon" used by the StateColumn
		/// and expression-column getters. The two forms are separate literals and are not
		/// interchangeable.
		/// </summary>
		public bool IsTreeParentNodeColumn_ShowIconInDataGrid
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "TreeParentNodeColumn_ShowIconInDataGrid";
			}
		}

		public bool IsTreeKeyColumn_AllowUpdate
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "TreeKeyColumn_AllowUpdate";
			}
		}

		public bool IsOnlyParentNodeColumn_ShowIconInDataGrid
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "OnlyParentNodeColumn_ShowIconInDataGrid";
			}
		}

		public bool IsKeyParentNodeColumn_TextFilteringEnabled
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "KeyParentNodeColumn_TextFilteringEnabled";
			}
		}

		public bool IsKeyParentNodeColumn_ShowIconInDataGrid
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "KeyParentNodeColumn_ShowIconInDataGrid";
			}
		}

		public bool IsChildLinkNodesColumn_TextFilteringEnabled
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ChildLinkNodesColumn_TextFilteringEnabled";
			}
		}

		public bool IsChildLinkNodesColumn_ShowIconInDataGrid
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ChildLinkNodesColumn_ShowIconInDataGrid";
			}
		}

		public bool IsContributorNodeColumn_ShowIconInDataGrid
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "ContributorNodeColumn_ShowIconInDataGrid";
			}
		}

		/// <summary>
		/// The short name "Column_Displayed" still needs an exact match. A key such as
		/// "StateColumn_Displayed" would not make this true.
		/// </summary>
		public bool IsColumn_Displayed
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Column_Displayed";
			}
		}

		/// <summary>
		/// Same read-and-compare path as the rest. The result tells only whether the key is
		/// "SortingColumn_Ascending"; it is not a sort direction read from the node.
		/// </summary>
		public bool IsSortingColumn_Ascending
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "SortingColumn_Ascending";
			}
		}

		/// <summary>
		/// Seven getters, one per weekday, each compare against its own literal. At most one of the
		/// seven is true for a single read, so one node never reports more than one day.
		/// </summary>
		public bool IsWeekBasedIncomingEvent_Monday
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WeekBasedIncomingEvent_Monday";
			}
		}

		public bool IsWeekBasedIncomingEvent_Tuesday
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WeekBasedIncomingEvent_Tuesday";
			}
		}

		public bool IsWeekBasedIncomingEvent_Wednesday
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WeekBasedIncomingEvent_Wednesday";
			}
		}

		public bool IsWeekBasedIncomingEvent_Thursday
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WeekBasedIncomingEvent_Thursday";
			}
		}

		public bool IsWeekBasedIncomingEvent_Friday
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WeekBasedIncomingEvent_Friday";
			}
		}

		public bool IsWeekBasedIncomingEvent_Saturday
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WeekBasedIncomingEvent_Saturday";
			}
		}

		public bool IsWeekBasedIncomingEvent_Sunday
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "WeekBasedIncomingEvent_Sunday";
			}
		}

		/// <summary>
		/// The insert and delete variants are independent name tests. A node matching
		/// "UpdatingIncomingEvent_TriggeredOnInsert" gives false for
		/// IsUpdatingIncomingEvent_TriggeredOnDelete.
		/// </summary>
		public bool IsUpdatingIncomingEvent_TriggeredOnInsert
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "UpdatingIncomingEvent_TriggeredOnInsert";
			}
		}

		public bool IsUpdatingIncomingEvent_TriggeredOnDelete
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "UpdatingIncomingEvent_TriggeredOnDelete";
			}
		}

		public bool IsOutgoingAction_BreaksIfConditionIsTrue
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "OutgoingAction_BreaksIfConditionIsTrue";
			}
		}

		/// <summary>
		/// This is the longest literal in the set. Any typo in it fails silently as a constant
		/// false, not as an error.
		/// </summary>
		public bool IsInsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists";
			}
		}

		public bool IsMessage_OnlyTriggeredIfRelatedToAnUserIncomingEvent
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent";
			}
		}

		/// <summary>
		/// The "Transaction" in this name is part of the literal only. The getter's own transaction
		/// is just the read it opens for the comparison.
		/// </summary>
		public bool IsPropertyEvaluator_SetOnlyOncePerTransaction
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "PropertyEvaluator_SetOnlyOncePerTransaction";
			}
		}

		public bool IsOneToOneAttributeEvaluator_SetOnlyOncePerTransaction
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "OneToOneAttributeEvaluator_SetOnlyOncePerTransaction";
			}
		}

		/// <summary>
		/// Same pattern: this returns true only for the exact key "Printing_FileVersioning", with
		/// no versioning logic run here.
		/// </summary>
		public bool IsPrinting_FileVersioning
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Printing_FileVersioning";
			}
		}

		/// <summary>
		/// Despite its name, this returns a bool from a name comparison and reads no port value. It
		/// is true only when the key string is "Access_LastUsedPort".
		/// </summary>
		public bool IsAccess_LastUsedPort
		{
			get
			{
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
					return Node.GetStringFromKeys(transaction) == "Access_LastUsedPort";
			}
		}
	}
}
