/*
 * Builds the column layout of the editing views on the synthesis vertices. For each kind,
 * InsertView on a vertex creates a view, which is cast to the tree, only or link view type that
 * vertex returns, and columns are then inserted for parent links, keys and the kind's properties.
 * Columns that point at other vertices get a WrappingWayVertex. Some get expression text (Formula,
 * FilteringCondition, SelectableNodes) that is only assigned here, not evaluated. Every method
 * reads the ruleSet.Global catalogues of kinds, key kinds and properties, and inserts views only
 * on the vertex it is named after.
 */
using System.Windows.Forms;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetConstraints;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
	{
#pragma warning disable 219
		/// <summary>
		/// Adds six tree views to the outgoing-action vertex, one per action kind: three message
		/// kinds with identical property sets, then deleting, inserting and updating node actions.
		/// The locals are reassigned per view, so after each block they hold only the columns of
		/// the latest view.
		/// </summary>
		private void SynthesisViews_____OutgoingAction()
		{

			// The cast throws InvalidCastException if InsertView does not return a TreeView for
			// this kind, so the vertex must yield tree views for every kind inserted in this
			// method.
			TypedRuleSet.TreeView treeView = (TypedRuleSet.TreeView) synthesis_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.ErrorMessage);
		
			// The parent link is wired to the business-logic incoming-event vertex and kept out of
			// the displayed columns; every view in this method repeats this wiring.
			TypedRuleSet.TreeParentNodeColumn parentNodeColumn = treeView.InsertTreeParentNodeColumn();
			parentNodeColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			parentNodeColumn.Column.Displayed = false;

			TypedRuleSet.PropertyColumn conditionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);

			// Only the error-message view fixes this flag: the formula "true" together with
			// AllowUpdate set to false stops it from being changed. The warning and info views
			// below leave it with no formula and updating allowed.
			TypedRuleSet.PropertyColumn breaksIfConditionIsTrueColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			breaksIfConditionIsTrueColumn.Formula = "true";
			breaksIfConditionIsTrueColumn.AllowUpdate = false;

			// In every view of this method the tree key column follows the condition and
			// break-flag columns.
			TypedRuleSet.TreeKeyColumn keyColumn = treeView.InsertTreeKeyColumn();

			TypedRuleSet.PropertyColumn descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);

			// Data processing location is hidden in all six outgoing-action views.
			TypedRuleSet.PropertyColumn dataProcessingLocationColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			dataProcessingLocationColumn.Column.Displayed = false;
		
			TypedRuleSet.PropertyColumn messageTextColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageText);

			TypedRuleSet.PropertyColumn messageBoxTitleColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageBoxTitle);

			TypedRuleSet.PropertyColumn addresseesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_Addressees);

			TypedRuleSet.PropertyColumn onlyTriggeredIfRelatedToAnUserIncomingEventColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent);
		

			// Same column sequence as the error view, but without the fixed formula on the break
			// flag.
			treeView = (TypedRuleSet.TreeView) synthesis_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.WarningMessage);
		
			parentNodeColumn = treeView.InsertTreeParentNodeColumn();
			parentNodeColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			parentNodeColumn.Column.Displayed = false;

			conditionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);

			breaksIfConditionIsTrueColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);

			keyColumn = treeView.InsertTreeKeyColumn();

			descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);

			dataProcessingLocationColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			dataProcessingLocationColumn.Column.Displayed = false;
		
			messageTextColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageText);

			messageBoxTitleColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageBoxTitle);

			addresseesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_Addressees);

			onlyTriggeredIfRelatedToAnUserIncomingEventColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent);
		

			treeView = (TypedRuleSet.TreeView) synthesis_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.InfoMessage);
		
			parentNodeColumn = treeView.InsertTreeParentNodeColumn();
			parentNodeColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			parentNodeColumn.Column.Displayed = false;

			conditionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);

			breaksIfConditionIsTrueColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);

			keyColumn = treeView.InsertTreeKeyColumn();

			descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);

			dataProcessingLocationColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			dataProcessingLocationColumn.Column.Displayed = false;
		
			messageTextColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageText);

			messageBoxTitleColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageBoxTitle);

			addresseesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_Addressees);

			onlyTriggeredIfRelatedToAnUserIncomingEventColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent);
		

			// Node-action views add a target-kind column before the condition and drop the four
			// message columns.
			treeView = (TypedRuleSet.TreeView) synthesis_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.DeletingOutgoingNodeAction);
		
			parentNodeColumn = treeView.InsertTreeParentNodeColumn();
			parentNodeColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			parentNodeColumn.Column.Displayed = false;

			// The column is inserted as a property column and cast down. The cast to StateColumn
			// throws if the target-kind property does not yield a state column, and the cast is
			// what allows WrappingWayVertex and FilteringCondition to be set.
			TypedRuleSet.StateColumn targetKindStateColumn = (TypedRuleSet.StateColumn)(TypedRuleSet.PropertyColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			targetKindStateColumn.WrappingWayVertex = businessLogic_KindVertex;
			// A candidate kind is offered only when it is an application kind and not a HeapKind;
			// for example, a heap kind whose IsApplicationKind is true is still excluded here and
			// in the inserting view.
			targetKindStateColumn.FilteringCondition = "!(candidateKind is HeapKind) && candidateKind.IsApplicationKind";
		
			conditionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);

			// Deleted nodes sits between the condition and the break flag, matching the position
			// of updated nodes in the updating view.
			TypedRuleSet.PropertyColumn deletedNodesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.DeletingOutgoingNodeAction_DeletedNodes);

			breaksIfConditionIsTrueColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);

			keyColumn = treeView.InsertTreeKeyColumn();

			descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);

			dataProcessingLocationColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			dataProcessingLocationColumn.Column.Displayed = false;
		

			treeView = (TypedRuleSet.TreeView) synthesis_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.InsertingOutgoingNodeAction);
		
			parentNodeColumn = treeView.InsertTreeParentNodeColumn();
			parentNodeColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			parentNodeColumn.Column.Displayed = false;

			targetKindStateColumn = (TypedRuleSet.StateColumn)(TypedRuleSet.PropertyColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			targetKindStateColumn.WrappingWayVertex = businessLogic_KindVertex;
			targetKindStateColumn.FilteringCondition = "!(candidateKind is HeapKind) && candidateKind.IsApplicationKind";
		
			conditionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);

			breaksIfConditionIsTrueColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);

			keyColumn = treeView.InsertTreeKeyColumn();

			descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);

			dataProcessingLocationColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			dataProcessingLocationColumn.Column.Displayed = false;
		
			// Reference values are hidden, while reference nodes stays visible with a default
			// formula.
			TypedRuleSet.PropertyColumn referenceValuesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ReferenceValues);
			referenceValuesColumn.Column.Displayed = false;

			TypedRuleSet.PropertyColumn referenceNodesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ReferenceNodes);
			// The formula text joins the literal "source" with the code of the incoming event's
			// source kind, so a source kind coded X yields the value "sourceX".
			referenceNodesColumn.Formula = "\"source\"+ sourceInsertingOutgoingNodeAction.IncomingEvent.SourceKind.Code";

			TypedRuleSet.PropertyColumn convertsToUpdatingIfNodeAlreadyExistsColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists);

			TypedRuleSet.PropertyColumn generatePropertyEvaluatorsColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators);

			treeView = (TypedRuleSet.TreeView) synthesis_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.UpdatingOutgoingNodeAction);
		
			parentNodeColumn = treeView.InsertTreeParentNodeColumn();
			parentNodeColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			parentNodeColumn.Column.Displayed = false;

			targetKindStateColumn = (TypedRuleSet.StateColumn)(TypedRuleSet.PropertyColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			targetKindStateColumn.WrappingWayVertex = businessLogic_KindVertex;
			// Unlike the deleting and inserting views, heap kinds are not filtered out, so any
			// application kind, heap or not, can be chosen as an update target.
			targetKindStateColumn.FilteringCondition = "candidateKind.IsApplicationKind";
		
			conditionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);

			TypedRuleSet.PropertyColumn updatedNodesColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.UpdatingOutgoingNodeAction_UpdatedNodes);

			breaksIfConditionIsTrueColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);

			keyColumn = treeView.InsertTreeKeyColumn();

			descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);

			dataProcessingLocationColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			dataProcessingLocationColumn.Column.Displayed = false;
		
			// Updating shares the property-evaluator generation flag with inserting, but has no
			// reference or convert-to-updating columns.
			generatePropertyEvaluatorsColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators);

		}

		/// <summary>
		/// Adds a single only view for typed node actions, attached to the outgoing-action vertex
		/// through a hidden only-parent column.
		/// </summary>
		private void SynthesisViews______TypedNodeAction()
		{

			TypedRuleSet.OnlyView onlyView = (TypedRuleSet.OnlyView) synthesis_TypedNodeActionVertex.InsertView(ruleSet.Global.Kind.TypedNodeAction);
		
			TypedRuleSet.OnlyParentNodeColumn onlyParentNodeColumn = onlyView.InsertOnlyParentNodeColumn();
			onlyParentNodeColumn.WrappingWayVertex = synthesis_OutgoingActionVertex;
			onlyParentNodeColumn.Column.Displayed = false;

			// The parent node and key value of inserting tree node actions, the parent of
			// inserting only node actions and the contributor of inserting heap node actions all
			// share this one view.
			TypedRuleSet.PropertyColumn parentNodeColumn = onlyView.InsertPropertyColumn(ruleSet.Global.Property.InsertingTreeNodeAction_ParentNode);

			TypedRuleSet.PropertyColumn keyValueColumn = onlyView.InsertPropertyColumn(ruleSet.Global.Property.InsertingTreeNodeAction_KeyValue);

			TypedRuleSet.PropertyColumn parentNodeColumn2 = onlyView.InsertPropertyColumn(ruleSet.Global.Property.InsertingOnlyNodeAction_ParentNode);

			TypedRuleSet.PropertyColumn contributorNodeColumn = onlyView.InsertPropertyColumn(ruleSet.Global.Property.InsertingHeapNodeAction_ContributorNode);
		
		}

		/// <summary>
		/// Adds three link views for property evaluators, each keyed by the evaluated property
		/// through the same key kind and wired to the business-logic property vertex.
		/// </summary>
		private void SynthesisViews______PropertyEvaluator()
		{

			TypedRuleSet.LinkView linkView = (TypedRuleSet.LinkView) synthesis_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.FieldEvaluator);
		
			// The key column draws from the property vertex and is narrowed by SelectableNodes to
			// all properties of the target kind of the action the evaluator belongs to. Each
			// view's expression starts with "source" followed by its own kind name.
			TypedRuleSet.KeyParentNodeColumn keyParentNodeColumn = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
			keyParentNodeColumn.WrappingWayVertex = businessLogic_PropertyVertex;
			keyParentNodeColumn.SelectableNodes = "sourceFieldEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";

			TypedRuleSet.PropertyColumn setOnlyOncePerTransactionColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);

			// Field evaluators carry a field value and, unlike state and trigger evaluators, no
			// value-setting order column.
			TypedRuleSet.PropertyColumn fieldValueColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.FieldEvaluator_FieldValue);
		

			// Same key column wiring as the field view, with SelectableNodes rooted at
			// sourceStateEvaluator.
			linkView = (TypedRuleSet.LinkView) synthesis_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.StateEvaluator);
		
			keyParentNodeColumn = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
			keyParentNodeColumn.WrappingWayVertex = businessLogic_PropertyVertex;
			keyParentNodeColumn.SelectableNodes = "sourceStateEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";

			TypedRuleSet.PropertyColumn valueSettingOrderColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder);

			setOnlyOncePerTransactionColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);

			// State evaluators also reference a state parent node.
			TypedRuleSet.PropertyColumn stateParentNodeColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.StateEvaluator_StateParentNode);
		

			// Besides the key, trigger evaluators have only the setting-order and
			// once-per-transaction columns.
			linkView = (TypedRuleSet.LinkView) synthesis_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.TriggerEvaluator);
		
			keyParentNodeColumn = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
			keyParentNodeColumn.WrappingWayVertex = businessLogic_PropertyVertex;
			keyParentNodeColumn.SelectableNodes = "sourceTriggerEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";

			valueSettingOrderColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder);

			setOnlyOncePerTransactionColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);
		
		}

		/// <summary>
		/// Adds one link view keyed by key kind, with candidates filtered against the target kind
		/// of the owning action.
		/// </summary>
		private void SynthesisViews______KeyKindEvaluator()
		{

			TypedRuleSet.LinkView linkView = (TypedRuleSet.LinkView) synthesis_KeyKindEvaluatorVertex.InsertView(ruleSet.Global.Kind.KeyKindEvaluator);
		
			TypedRuleSet.KeyParentNodeColumn keyParentNodeColumn = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindEvaluator_KeyKind);
			// A candidate key kind passes when the base kind of its base link kind equals the base
			// kind of the action's target kind. No WrappingWayVertex is set on this key column,
			// unlike the property-evaluator key columns.
			keyParentNodeColumn.FilteringCondition = "sourceKeyKindEvaluator.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.GetBaseKind == candidateKeyKind.BaseLinkKind.GetBaseKind";

			// A separate key-parent-node property column, distinct from the key parent node column
			// inserted above.
			TypedRuleSet.PropertyColumn keyParentNodeColumn2 = linkView.InsertPropertyColumn(ruleSet.Global.Property.KeyKindEvaluator_KeyParentNode);

			TypedRuleSet.PropertyColumn nodeSettingOrderColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.KeyKindEvaluator_NodeSettingOrder);
		
		}

		/// <summary>
		/// Adds an only view for tree key evaluators that has a single key value column and no
		/// parent column.
		/// </summary>
		private void SynthesisViews______TreeKeyEvaluator()
		{

			TypedRuleSet.OnlyView onlyView = (TypedRuleSet.OnlyView) synthesis_TreeKeyEvaluatorVertex.InsertView(ruleSet.Global.Kind.TreeKeyEvaluator);
		
			TypedRuleSet.PropertyColumn keyValueColumn = onlyView.InsertPropertyColumn(ruleSet.Global.Property.TreeKeyEvaluator_KeyValue);
		
		}
#pragma warning restore 219
	}
}
