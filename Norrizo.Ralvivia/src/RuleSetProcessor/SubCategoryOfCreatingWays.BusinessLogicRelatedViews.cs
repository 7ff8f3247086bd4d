/*
 * Builds, inside a partial class, the editor views and discovery ways of a rule set by calling a
 * tools layer and vertex objects. Each BusinessLogic method inserts one or more views for a kind
 * on a vertex field. It then adds parent-node, key and property columns, points some columns at
 * other vertices through WrappingWayVertex, and stores expression text in FilteringCondition,
 * SelectableNodes, Formula and AlternativeNodeLabel. AppliArchitect_WaysAndViewsWays runs a fixed
 * sequence in which the starting-of-ways methods pass vertices to one another through fields, so
 * each needs the field set by the one before it. The vertex fields read here must be assigned
 * before these methods run.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.RuleSetProcessor
{
    using tools=Tools;
	///<summary>
	///SubCategoryOfCreatingWays.
	///</summary>
	internal partial class SubCategoryOfCreatingWays
	{
		
		 #region Methods for 'Logic' category
		
		///<summary>
		///Creates a view of the node 'Logic'.'KeyKindEvaluatorView' of the business logic factory needed to analyse the Node 'KindKeyEvaluatorView'.
		///</summary>
		private void BusinessLogic________KeyKindEvaluatorView()
		{
			// InsertView's result is cast to LinkView, so this throws InvalidCastException if the
			// view created for KeyKindEvaluator is of another type.
			LinkView keyKindEvaluatorView=(LinkView)businessLogic_KeyKindEvaluatorVertex.InsertView(ruleSet.Global.Kind.KeyKindEvaluator);
			// Adds the key parent column tied to the KeyKindEvaluator_KeyKind key kind; the
			// candidates for it are set up just below.
			KeyParentNodeColumn keyKindEvaluatorViewKeyKindEvaluatorKeyKindKeyParentNodeColumn=keyKindEvaluatorView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindEvaluator_KeyKind);
		
			// Candidate key kinds for this column are drawn from the key-kind vertex of the base
			// kinds.
			keyKindEvaluatorViewKeyKindEvaluatorKeyKindKeyParentNodeColumn.WrappingWayVertex=baseKinds_KeyKindVertex;
			// The filter is stored as expression text. A candidate key kind is kept only when the
			// base kind of its BaseLinkKind equals the base kind of the TargetKind of the outgoing
			// action reached from the evaluator through InsertingLinkNodeAction.
			keyKindEvaluatorViewKeyKindEvaluatorKeyKindKeyParentNodeColumn.FilteringCondition="sourceKeyKindEvaluator.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.GetBaseKind == candidateKeyKind.BaseLinkKind.GetBaseKind";
			PropertyColumn keyKindEvaluatorViewKeyKindEvaluatorKeyParentNodePropertyColumn=keyKindEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.KeyKindEvaluator_KeyParentNode);
		
			
			// NodeSettingOrder is a property column of its own, separate from KeyParentNode above.
			PropertyColumn keyKindEvaluatorViewKeyKindEvaluatorNodeSettingOrderPropertyColumn=keyKindEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.KeyKindEvaluator_NodeSettingOrder);
			
			// Fetches the view that the evaluator vertex holds for its own Kind.
			View keyKindEvaluatorVertexView=businessLogic_KeyKindEvaluatorVertex.View(businessLogic_KeyKindEvaluatorVertex.Kind);
		}
		#endregion
		#region Methods for 'Logic' category
		
		///<summary>
		///Creates a view of the node 'Logic'.'TreeKeyEvaluatorView' of the business logic factory needed to analyse the Node 'TreeKeyEvaluatorView'.
		///</summary>
		private void BusinessLogic________TreeKeyEvaluatorView()
		{
			// Cast to OnlyView, which throws if the view created for TreeKeyEvaluator is of
			// another type.
			OnlyView treeKeyEvaluatorView=(OnlyView)businessLogic_TreeKeyEvaluatorVertex.InsertView(ruleSet.Global.Kind.TreeKeyEvaluator);
			// An only-parent column takes no key kind, unlike the key parent column of the link
			// views.
			OnlyParentNodeColumn treeKeyEvaluatorViewTreeKeyEvaluatorOnlyParentNodeColumn=treeKeyEvaluatorView.InsertOnlyParentNodeColumn();
		
			// The parent of a tree key evaluator is chosen through the typed node action vertex.
			treeKeyEvaluatorViewTreeKeyEvaluatorOnlyParentNodeColumn.WrappingWayVertex=businessLogic_TypedNodeActionVertex;
			
			// Adds the KeyValue column, the only property column of this view.
			PropertyColumn treeKeyEvaluatorViewTreeKeyEvaluatorKeyValuePropertyColumn=treeKeyEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.TreeKeyEvaluator_KeyValue);
		}
		#endregion
		#region Methods for 'Outgoing Action' category
		
		///<summary>
		///Creates a view of the node 'Outgoing Action'.'RelatedOutgoingActionView' of the business logic factory needed to analyse the Node 'RelatedIE_OutgoingActionView'.
		///</summary>
		private void BusinessLogic_RelatedOutgoingActionView()
		{
			// First of three tree views inserted on the same vertex, one each for deleting,
			// inserting and updating outgoing node actions; the locals declared in this first
			// block are reassigned for the other two.
			TreeView treeIE_OutgoingActionView=(TreeView)businessLogic_RelatedIE_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.DeletingOutgoingNodeAction);
			
			// The label expression tests the incoming event's links in this order: KeyUpdating,
			// Updating, Inserting, Deleting, then Property, and uses the first one that is not
			// null. For example, with no KeyUpdating event, an Updating event whose Kind.Code is
			// Order, and EvaluationOrder 3, the label is "Order (Updating Incoming Event) [3]".
			// The KeyUpdating branch reads TreeKind.Code and not Kind.Code. If every link is null,
			// the label is "[3] (Incoming Event)".
			treeIE_OutgoingActionView.AlternativeNodeLabel="sourceDeletingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent != null ? sourceDeletingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent.TreeKind.Code + \" (KeyUpdating Incoming Event)\" +\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\" : sourceDeletingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent != null ?  sourceDeletingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent.Kind.Code+\" (Updating Incoming Event)\" +\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\": sourceDeletingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent != null ? sourceDeletingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent.Kind.Code + \" (Inserting Incoming Event)\" +\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\": sourceDeletingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent != null ? sourceDeletingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent.Kind.Code + \" (Deleting Incoming Event)\" +\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\":sourceDeletingOutgoingNodeAction.IncomingEvent.Property != null ? sourceDeletingOutgoingNodeAction.IncomingEvent.Property.PropertyGroup.Kind.Code + \".\"+sourceDeletingOutgoingNodeAction.IncomingEvent.Property.Code+ \" (Property Updating Incoming Event)\"+\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\":\"[\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"] (Incoming Event)\" ";

			
			// The tree parent column places each action under its incoming event.
			TreeParentNodeColumn treeIE_OutgoingActionViewOutgoingActionTreeParentNodeColumn=treeIE_OutgoingActionView.InsertTreeParentNodeColumn();
		
			// Parent nodes are offered through the incoming event vertex.
			treeIE_OutgoingActionViewOutgoingActionTreeParentNodeColumn.WrappingWayVertex=businessLogic_IncomingEventVertex;

			
			// InsertPropertyColumn returns a column that is cast to StateColumn here, so that a
			// wrapping way and a filter can be set on it.
			StateColumn treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn=(StateColumn)treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			// Target kinds are offered through the kind vertex of the ways.
			treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn.WrappingWayVertex=ways_KindVertex;
			// For deletion, a target kind must not be a HeapKind and must be an application kind
			// that is not a rule-set kind.
			treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn.FilteringCondition="!(candidateKind is HeapKind) && candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind";
		
			PropertyColumn treeIE_OutgoingActionViewOutgoingActionConditionPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			
			// DeletedNodes is added only in this deleting view.
			PropertyColumn treeIE_OutgoingActionViewDeletingOutgoingNodeActionDeletedNodesPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.DeletingOutgoingNodeAction_DeletedNodes);
			
			PropertyColumn treeIE_OutgoingActionViewOutgoingActionBreaksIfConditionIsTruePropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			
			// The tree key column is added after the condition and break columns, in the same
			// position in all three views.
			TreeKeyColumn treeIE_OutgoingActionViewOutgoingActionTreeKeyColumn=treeIE_OutgoingActionView.InsertTreeKeyColumn();
			
			PropertyColumn treeIE_OutgoingActionViewOutgoingActionDescriptionPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			
			// DataProcessingLocation is also a StateColumn, with its values drawn from the data
			// processing location vertex.
			StateColumn treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn=(StateColumn)treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn.WrappingWayVertex=businessLogic_DataProcessingLocation;
			// The column is hidden from display, while its wrapping way is still set.
			treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn.Column.Displayed=false;
			// Reassigns the view local to a new InsertingOutgoingNodeAction view on the same
			// vertex; the column locals below are reassigned as well, so from here on they refer
			// to this view's columns.
			treeIE_OutgoingActionView=(TreeView)businessLogic_RelatedIE_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.InsertingOutgoingNodeAction);

			
			// Same label rules as the deleting view, read from the inserting action.
			treeIE_OutgoingActionView.AlternativeNodeLabel="sourceInsertingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent != null ? sourceInsertingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent.TreeKind.Code + \" (KeyUpdating Incoming Event)\" +\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\" : sourceInsertingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent != null ?  sourceInsertingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent.Kind.Code+\" (Updating Incoming Event)\" +\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\": sourceInsertingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent != null ? sourceInsertingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent.Kind.Code + \" (Inserting Incoming Event)\" +\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\": sourceInsertingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent != null ? sourceInsertingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent.Kind.Code + \" (Deleting Incoming Event)\" +\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\":sourceInsertingOutgoingNodeAction.IncomingEvent.Property != null ? sourceInsertingOutgoingNodeAction.IncomingEvent.Property.PropertyGroup.Kind.Code + \".\"+sourceInsertingOutgoingNodeAction.IncomingEvent.Property.Code+ \" (Property Updating Incoming Event)\"+\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\":\"[\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"] (Incoming Event)\" ";

			
			// The same parent column setup as before, on the inserting view.
			treeIE_OutgoingActionViewOutgoingActionTreeParentNodeColumn=treeIE_OutgoingActionView.InsertTreeParentNodeColumn();
		
			treeIE_OutgoingActionViewOutgoingActionTreeParentNodeColumn.WrappingWayVertex=businessLogic_IncomingEventVertex;

			
			treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn=(StateColumn)treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn.WrappingWayVertex=ways_KindVertex;
			// Heap kinds are excluded from insertion targets, as they are for deletion.
			treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn.FilteringCondition="!(candidateKind is HeapKind) && candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind";
		
			treeIE_OutgoingActionViewOutgoingActionConditionPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			
			treeIE_OutgoingActionViewOutgoingActionBreaksIfConditionIsTruePropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			
			treeIE_OutgoingActionViewOutgoingActionTreeKeyColumn=treeIE_OutgoingActionView.InsertTreeKeyColumn();
			
			treeIE_OutgoingActionViewOutgoingActionDescriptionPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			
			treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn=(StateColumn)treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn.WrappingWayVertex=businessLogic_DataProcessingLocation;
			treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn.Column.Displayed=false;
			
			// ReferenceValues is added only to the inserting view.
			PropertyColumn treeIE_OutgoingActionViewInsertingOutgoingNodeActionReferenceValuesPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ReferenceValues);
			// The column exists but is hidden.
			treeIE_OutgoingActionViewInsertingOutgoingNodeActionReferenceValuesPropertyColumn.Column.Displayed=false;
			
			PropertyColumn treeIE_OutgoingActionViewInsertingOutgoingNodeActionReferenceNodesPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ReferenceNodes);
			// The formula joins "source" to the code of the incoming event's SourceKind. For a
			// SourceKind code of Customer, it yields "sourceCustomer", the same source-prefixed
			// naming that the expressions in this file use.
			treeIE_OutgoingActionViewInsertingOutgoingNodeActionReferenceNodesPropertyColumn.Formula="\"source\"+sourceInsertingOutgoingNodeAction.IncomingEvent.SourceKind.Code";

			
			// This column, like ReferenceValues and ReferenceNodes, exists only in the inserting
			// view.
			PropertyColumn treeIE_OutgoingActionViewInsertingOutgoingNodeActionConvertsToUpdatingIfNodeAlreadyExistsPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists);
			// The formula is the literal true.
			treeIE_OutgoingActionViewInsertingOutgoingNodeActionConvertsToUpdatingIfNodeAlreadyExistsPropertyColumn.Formula="true";
			// Third view on the vertex, for UpdatingOutgoingNodeAction; the locals are reassigned
			// once more.
			treeIE_OutgoingActionView=(TreeView)businessLogic_RelatedIE_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.UpdatingOutgoingNodeAction);

			
			// Same label rules, read from the updating action.
			treeIE_OutgoingActionView.AlternativeNodeLabel="sourceUpdatingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent != null ? sourceUpdatingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent.TreeKind.Code + \" (KeyUpdating Incoming Event)\" +\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\" : sourceUpdatingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent != null ?  sourceUpdatingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent.Kind.Code+\" (Updating Incoming Event)\" +\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\": sourceUpdatingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent != null ? sourceUpdatingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent.Kind.Code + \" (Inserting Incoming Event)\" +\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\": sourceUpdatingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent != null ? sourceUpdatingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent.Kind.Code + \" (Deleting Incoming Event)\" +\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\":sourceUpdatingOutgoingNodeAction.IncomingEvent.Property != null ? sourceUpdatingOutgoingNodeAction.IncomingEvent.Property.PropertyGroup.Kind.Code + \".\"+sourceUpdatingOutgoingNodeAction.IncomingEvent.Property.Code+ \" (Property Updating Incoming Event)\"+\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\":\"[\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"] (Incoming Event)\" ";

			
			treeIE_OutgoingActionViewOutgoingActionTreeParentNodeColumn=treeIE_OutgoingActionView.InsertTreeParentNodeColumn();
		
			treeIE_OutgoingActionViewOutgoingActionTreeParentNodeColumn.WrappingWayVertex=businessLogic_IncomingEventVertex;

			
			treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn=(StateColumn)treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn.WrappingWayVertex=ways_KindVertex;
			// This filter has no HeapKind test, so updating actions may target heap kinds, unlike
			// deleting and inserting ones.
			treeIE_OutgoingActionViewOutgoingActionTargetKindPropertyColumn.FilteringCondition="candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind";
		
			treeIE_OutgoingActionViewOutgoingActionConditionPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			
			// UpdatedNodes takes the place of DeletedNodes, and is placed after the condition
			// column.
			PropertyColumn treeIE_OutgoingActionViewUpdatingOutgoingNodeActionUpdatedNodesPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.UpdatingOutgoingNodeAction_UpdatedNodes);
			
			treeIE_OutgoingActionViewOutgoingActionBreaksIfConditionIsTruePropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			
			treeIE_OutgoingActionViewOutgoingActionTreeKeyColumn=treeIE_OutgoingActionView.InsertTreeKeyColumn();
			
			treeIE_OutgoingActionViewOutgoingActionDescriptionPropertyColumn=treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			
			treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn=(StateColumn)treeIE_OutgoingActionView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn.WrappingWayVertex=businessLogic_DataProcessingLocation;
			// The location column is hidden here as well.
			treeIE_OutgoingActionViewOutgoingActionDataProcessingLocationPropertyColumn.Column.Displayed=false;
		}
		#endregion
		#region Methods for 'Typed Node Action' category
		
		///<summary>
		///Creates a view of the node 'Typed Node Action'.'RelatedTypedNodeActionView' of the business logic factory needed to analyse the Node 'RelatedIE_TypedNodeActionView'.
		///</summary>
		private void BusinessLogic__RelatedTypedNodeActionView()
		{
			// Only one view is inserted for TypedNodeAction; the cast throws if it is not an
			// OnlyView.
			OnlyView treeIE_TypedNodeActionView=(OnlyView)businessLogic_RelatedIE_TypedNodeActionVertex.InsertView(ruleSet.Global.Kind.TypedNodeAction);
			OnlyParentNodeColumn treeIE_TypedNodeActionViewTypedNodeActionOnlyParentNodeColumn=treeIE_TypedNodeActionView.InsertOnlyParentNodeColumn();
		
			// The parent is chosen through the outgoing action vertex.
			treeIE_TypedNodeActionViewTypedNodeActionOnlyParentNodeColumn.WrappingWayVertex=businessLogic_OutgoingActionVertex;
			// The parent column is hidden, so the node's position in the tree shows the parent.
			treeIE_TypedNodeActionViewTypedNodeActionOnlyParentNodeColumn.Column.Displayed=false;
			// The remaining columns cover each insert action: the tree kind gets parent and key
			// value, the only kind gets parent, and the heap kind gets the contributor node.
			PropertyColumn treeIE_TypedNodeActionViewInsertingTreeNodeActionParentNodePropertyColumn=treeIE_TypedNodeActionView.InsertPropertyColumn(ruleSet.Global.Property.InsertingTreeNodeAction_ParentNode);
			
			PropertyColumn treeIE_TypedNodeActionViewInsertingTreeNodeActionKeyValuePropertyColumn=treeIE_TypedNodeActionView.InsertPropertyColumn(ruleSet.Global.Property.InsertingTreeNodeAction_KeyValue);
			
			PropertyColumn treeIE_TypedNodeActionViewInsertingOnlyNodeActionParentNodePropertyColumn=treeIE_TypedNodeActionView.InsertPropertyColumn(ruleSet.Global.Property.InsertingOnlyNodeAction_ParentNode);
			
			PropertyColumn treeIE_TypedNodeActionViewInsertingHeapNodeActionContributorNodePropertyColumn=treeIE_TypedNodeActionView.InsertPropertyColumn(ruleSet.Global.Property.InsertingHeapNodeAction_ContributorNode);
		}
		#endregion
		#region Methods for 'Property Evaluator' category
		
		///<summary>
		///Creates a view of the node 'Property Evaluator'.'RelatedPropertyEvaluatorView' of the business logic factory needed to analyse the Node 'RelatedIE_PropertyEvaluatorView'.
		///</summary>
		private void BusinessLogic__RelatedPropertyEvaluatorView()
		{
			// First of three link views on the same vertex, one each for the field, state and
			// trigger evaluators, all keyed by PropertyEvaluator_Property.
			LinkView relatedIE_FieldEvaluatorView=(LinkView)businessLogic_RelatedIE_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.FieldEvaluator);
			KeyParentNodeColumn relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn=relatedIE_FieldEvaluatorView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
		
			// Properties are offered through the properties vertex.
			relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn.WrappingWayVertex=properties_PropertyVertex;
			// SelectableNodes limits the choice to every property of the TargetKind of the
			// evaluator's inserting or updating outgoing action.
			relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn.SelectableNodes="sourceFieldEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";
			PropertyColumn relatedIE_FieldEvaluatorViewPropertyEvaluatorValueSettingOrderPropertyColumn=relatedIE_FieldEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder);
			
			// SetOnlyOncePerTransaction appears in all three evaluator views.
			PropertyColumn relatedIE_FieldEvaluatorViewPropertyEvaluatorSetOnlyOncePerTransactionPropertyColumn=relatedIE_FieldEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);
			
			// FieldValue belongs only to the field evaluator view.
			PropertyColumn relatedIE_FieldEvaluatorViewFieldEvaluatorFieldValuePropertyColumn=relatedIE_FieldEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.FieldEvaluator_FieldValue);
			// Reassigns the view local and its column locals to a StateEvaluator view; the local
			// names still say FieldEvaluator.
			relatedIE_FieldEvaluatorView=(LinkView)businessLogic_RelatedIE_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.StateEvaluator);
			relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn=relatedIE_FieldEvaluatorView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
		
			relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn.WrappingWayVertex=properties_PropertyVertex;
			// Same property choice, read from the state evaluator.
			relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn.SelectableNodes="sourceStateEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";
			relatedIE_FieldEvaluatorViewPropertyEvaluatorValueSettingOrderPropertyColumn=relatedIE_FieldEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder);
			
			relatedIE_FieldEvaluatorViewPropertyEvaluatorSetOnlyOncePerTransactionPropertyColumn=relatedIE_FieldEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);
			
			// StateParentNode is the column particular to state evaluators.
			PropertyColumn relatedIE_FieldEvaluatorViewStateEvaluatorStateParentNodePropertyColumn=relatedIE_FieldEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.StateEvaluator_StateParentNode);
			// Third view, for TriggerEvaluator; it gets only the shared property, order and
			// once-per-transaction columns, with no value column of its own.
			relatedIE_FieldEvaluatorView=(LinkView)businessLogic_RelatedIE_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.TriggerEvaluator);
			relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn=relatedIE_FieldEvaluatorView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
		
			relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn.WrappingWayVertex=properties_PropertyVertex;
			// Same property choice, read from the trigger evaluator.
			relatedIE_FieldEvaluatorViewFieldEvaluatorPropertyKeyParentNodeColumn.SelectableNodes="sourceTriggerEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";
			relatedIE_FieldEvaluatorViewPropertyEvaluatorValueSettingOrderPropertyColumn=relatedIE_FieldEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder);
			
			relatedIE_FieldEvaluatorViewPropertyEvaluatorSetOnlyOncePerTransactionPropertyColumn=relatedIE_FieldEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);
		}
		#endregion
		#region Methods for 'Incoming Event' category
		
		///<summary>
		///Creates a view of the node 'Incoming Event'.'RelatedKeyKindEvaluatorView' of the business logic factory needed to analyse the Node 'RelatedIE_KeyKindEvaluatorView'.
		///</summary>
		private void BusinessLogic___RelatedKeyKindEvaluatorView()
		{
			// Same layout as the KeyKindEvaluator view above, but inserted on the related-event
			// vertex.
			LinkView relatedIE_KeyKindEvaluatorView=(LinkView)businessLogic_RelatedIE_KeyKindEvaluatorVertex.InsertView(ruleSet.Global.Kind.KeyKindEvaluator);
			KeyParentNodeColumn relatedIE_KeyKindEvaluatorViewKeyKindEvaluatorKeyKindKeyParentNodeColumn=relatedIE_KeyKindEvaluatorView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindEvaluator_KeyKind);
		
			relatedIE_KeyKindEvaluatorViewKeyKindEvaluatorKeyKindKeyParentNodeColumn.WrappingWayVertex=baseKinds_KeyKindVertex;
			// Same base-kind match rule as the non-related key kind evaluator view.
			relatedIE_KeyKindEvaluatorViewKeyKindEvaluatorKeyKindKeyParentNodeColumn.FilteringCondition="sourceKeyKindEvaluator.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.GetBaseKind == candidateKeyKind.BaseLinkKind.GetBaseKind";
			PropertyColumn relatedIE_KeyKindEvaluatorViewKeyKindEvaluatorKeyParentNodePropertyColumn=relatedIE_KeyKindEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.KeyKindEvaluator_KeyParentNode);
		
			
			PropertyColumn relatedIE_KeyKindEvaluatorViewKeyKindEvaluatorNodeSettingOrderPropertyColumn=relatedIE_KeyKindEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.KeyKindEvaluator_NodeSettingOrder);
			
			// Reads the view of businessLogic_KeyKindEvaluatorVertex, not of the related vertex
			// used above.
			View keyKindEvaluatorVertexView=businessLogic_KeyKindEvaluatorVertex.View(businessLogic_KeyKindEvaluatorVertex.Kind);
		}
		#endregion
		#region Methods for 'Incoming Event' category
		
		///<summary>
		///Creates a view of the node 'Incoming Event'.'RelatedTreeKeyEvaluatorView' of the business logic factory needed to analyse the Node 'RelatedIE_TreeKeyEvaluatorView'.
		///</summary>
		private void BusinessLogic___TreeKeyEvaluatorView()
		{
			// Same layout as the TreeKeyEvaluator view above, inserted on the related-event
			// vertex.
			OnlyView relatedIE_TreeKeyEvaluatorView=(OnlyView)businessLogic_RelatedIE_TreeKeyEvaluatorVertex.InsertView(ruleSet.Global.Kind.TreeKeyEvaluator);
			OnlyParentNodeColumn relatedIE_TreeKeyEvaluatorViewTreeKeyEvaluatorOnlyParentNodeColumn=relatedIE_TreeKeyEvaluatorView.InsertOnlyParentNodeColumn();
		
			// Parent chosen through the typed node action vertex, as in the non-related view.
			relatedIE_TreeKeyEvaluatorViewTreeKeyEvaluatorOnlyParentNodeColumn.WrappingWayVertex=businessLogic_TypedNodeActionVertex;
			
			PropertyColumn relatedIE_TreeKeyEvaluatorViewTreeKeyEvaluatorKeyValuePropertyColumn=relatedIE_TreeKeyEvaluatorView.InsertPropertyColumn(ruleSet.Global.Property.TreeKeyEvaluator_KeyValue);
		}
		#endregion
		/// <summary>
		/// Runs the ways and views setup in a fixed order, with no arguments and no result.
		/// </summary>
		public void AppliArchitect_WaysAndViewsWays()
		{
			// Must run first: it sets ways_ConfigCategoryVertex, which the base heap kind way uses
			// as its parent.
			Ways_SubCategory();

			// These three calls must keep this order, because each creates its way under the
			// vertex field set by the call before it.
			StartingOfWays__BaseHeapKind();
			StartingOfWays__ContributionLink();
			StartingOfWays__ContributionLinkDsetaClass();
			Ways__Kind();
			Ways___Vertex();
			Ways____WayBuilder();
			Ways____GuiWayBuilder();
			Ways____PreviousEdge();
			Ways____NextEdge();
			Ways_____TypedEdge();
			Ways_____HugeEdge();
			Views____View();
			Views_____TreeKeyColumn();
			Views_____TreeParentColumn();
			Views_____OnlyParentColumn();
			Views_____KeyParentNodeColumn();
			Views_____ChildLinkNodesColumn();
			Views_____ContributorNodeColumn();
			Views______ContributorNodeColumnContributor();
			Views_____PropertyColumn();
			Views______UniqueChildMergedViewColumn();
			Views_______Column();
			Views_______ColumnTextStyle();
			Views_______ColumnGui();
			Views_______ColumnContributorsGui();
			Views_______ColumnTextStyleGui();
			Views_ViewConditionalNodeIcon();
			Views_ViewConditionalNodeLabelStyle();
			StartingOfWays_ContributionLinkDsetaClassKindGui();
		}
		#region Methods for 'Ways' category
		
		///<summary>
		///Creates the sub category 'Ways of discovery' and its config category.
		///</summary>
		private void Ways_SubCategory()
		{
			// Creates the sub category under "AppliArchitect.Root_H", with the label and code
			// shown and the forward-edge icon, and stores it in a field.
			ways_SubCategoryVertex=tools.CreateSubCategory("AppliArchitect.Root_H","H) Ways of discovery ","H",ruleSet.Global.Icon.ForwardEdge);
			// The tooltip expression is a quoted literal, so it evaluates to fixed text.
			ways_SubCategoryVertex.View(ways_SubCategoryVertex.Kind).AlternativeNodeTooltip="\"Insert,modify or delete a Way or View for a Kind\"";
			// The config category created here is the root from which the starting-of-ways chain
			// grows.
			ways_ConfigCategoryVertex=tools.CreateConfigCategory(ways_SubCategoryVertex);
		}
		#endregion
		#region Methods for 'Starting of Ways' category
		
		///<summary>
		///Creates the way to the base heap kind 'Role'.
		///</summary>
		private void StartingOfWays__BaseHeapKind()
		{
			// The way path appends ".BaseHeapKind" to the config category's path; for a config
			// path P, it becomes P.BaseHeapKind, and "Role" is passed as the last argument.
			startingOfWays_BaseHeapKindVertex=tools.CreateWay(ways_ConfigCategoryVertex,ruleSet.Global.Kind.BaseHeapKind,ways_ConfigCategoryVertex.Path+".BaseHeapKind","Role");
			// Gets the edge that links the new way back to the config category.
			Edge baseHeapKindPreviousEdge=startingOfWays_BaseHeapKindVertex.PreviousEdge(ways_ConfigCategoryVertex);
			
			// The cast throws InvalidCastException if the typed edge is not a ForwardEdge.
			ForwardEdge baseHeapKindForwardEdge=(ForwardEdge)baseHeapKindPreviousEdge.TypedEdge;
			// Only the base heap kind whose Code is Role passes this filter.
			baseHeapKindForwardEdge.FilteringCondition="candidateBaseHeapKind.Code == \"Role\"";
			baseHeapKindForwardEdge.AlternativeGroupingNodeLabel="\"Contributors of Role\"";
			// The grouping node shows the fixed label above and the role contributor icon.
			baseHeapKindForwardEdge.AlternativeGroupingNodeIcon=ruleSet.Global.Icon.RoleContributor;
			// Nodes cannot be inserted or deleted through this grouping.
			baseHeapKindForwardEdge.AllowInsert=false;
			baseHeapKindForwardEdge.AllowDelete=false;
		}
		
		///<summary>
		///Creates the way to the contribution links of the base heap kind.
		///</summary>
		private void StartingOfWays__ContributionLink()
		{
			// This way is created under the base heap kind vertex, so StartingOfWays__BaseHeapKind
			// must already have run.
			startingOfWays_ContributionLinkVertex=tools.CreateWay(startingOfWays_BaseHeapKindVertex,ruleSet.Global.Kind.ContributionLink,startingOfWays_BaseHeapKindVertex.Path+".ContributionLink");
			Edge contributionLinkPreviousEdge=startingOfWays_ContributionLinkVertex.PreviousEdge(startingOfWays_BaseHeapKindVertex);
			
			// This cast also throws if the edge is not a ForwardEdge.
			ForwardEdge contributionLinkForwardEdge=(ForwardEdge)contributionLinkPreviousEdge.TypedEdge;
			contributionLinkForwardEdge.AlternativeGroupingNodeIcon=ruleSet.Global.Icon.Role;
			contributionLinkForwardEdge.AlternativeGroupingNodeLabel="\"Contributors of Role\"";
			// The contributor class must be an application class and not a rule-set class.
			contributionLinkForwardEdge.FilteringCondition="candidateContributionLink.ContributorDsetaClass.IsApplicationDsetaClass && !candidateContributionLink.ContributorDsetaClass.IsRuleSetDsetaClass";
		}
		
		///<summary>
		///Creates the way to the class of a contribution link.
		///</summary>
		private void StartingOfWays__ContributionLinkDsetaClass()
		{
			// The parent is the contribution link vertex, but the path is built from the base heap
			// kind path. For a config path P, it is P.BaseHeapKind.DsetaClass.
			startingOfWays_ContributionLinkDsetaClassVertex=tools.CreateWay(startingOfWays_ContributionLinkVertex,ruleSet.Global.Kind.DsetaClass,startingOfWays_BaseHeapKindVertex.Path+".DsetaClass");
			// Gets the edge back to the contribution link; no edge properties are set on it here.
			Edge contributionLinkDsetaClassPreviousEdge=startingOfWays_ContributionLinkDsetaClassVertex.PreviousEdge(startingOfWays_ContributionLinkVertex);
		}
		#endregion

	}
}
