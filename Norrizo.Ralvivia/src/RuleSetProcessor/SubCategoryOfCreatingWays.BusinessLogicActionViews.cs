/*
 * Registers the editing views for the business-logic kinds of the rule set. For each action or
 * evaluator kind, it inserts a view on the matching business-logic vertex and then adds that
 * view's columns one after another. The four methods read shared fields of the partial class:
 * ruleSet and the businessLogic, ways, properties and externalServices vertex fields. Those fields
 * must be assigned before any of these methods runs, or the first dereference throws. Lookup and
 * parent columns are bound to other vertices through WrappingWayVertex, and their choices are
 * narrowed by expression strings in FilteringCondition or SelectableNodes; some columns get fixed
 * Formula text or are hidden by clearing Column.Displayed.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
	{
		#region Kind OutgoingAction
		/// <summary>
		/// Builds eight views on businessLogic_OutgoingActionVertex, each result cast to TreeView,
		/// so an InvalidCastException is thrown if the vertex yields another view type. The first
		/// seven repeat one skeleton in slightly varying order: a hidden parent column, the
		/// condition and break flag, a key column, the description and a hidden processing-location
		/// column. Kind-specific columns come after that skeleton.
		/// </summary>
		private void BusinessLogic______OutgoingActionView()
		{
			//ErrorMessage
			TreeView view = (TreeView)businessLogic_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.ErrorMessage);
			// The parent column ties each message to businessLogic_IncomingEventVertex and is
			// hidden rather than shown.
			TreeParentNodeColumn actionParentColumn = view.InsertTreeParentNodeColumn();
			actionParentColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			actionParentColumn.Column.Displayed = false;
			PropertyColumn actionConditionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			PropertyColumn breaksIfConditionIsTrueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			// Only the ErrorMessage view fixes this flag, with the formula true and AllowUpdate
			// set to false; the Warning and Info views leave both settings untouched.
			breaksIfConditionIsTrueColumn.Formula = @"true";
			breaksIfConditionIsTrueColumn.AllowUpdate = false; 
			TreeKeyColumn keyColumn = view.InsertTreeKeyColumn();
			PropertyColumn descriptionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			// The cast requires the DataProcessingLocation property to produce a StateColumn. Its
			// values come from businessLogic_DataProcessingLocation, and the column is hidden.
			StateColumn processingColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			processingColumn.WrappingWayVertex = businessLogic_DataProcessingLocation;
			processingColumn.Column.Displayed = false;
            PropertyColumn messageTextColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageText);
            // The escaped C# literal makes the formula text two double quotes, which is a string
            // literal in the formula language rather than an absent formula; the title below uses
            // the same text.
            messageTextColumn.Formula = "\"\"";
            PropertyColumn actionMessageBoxTitle = view.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageBoxTitle);
            actionMessageBoxTitle.Formula = "\"\"";
			PropertyColumn actionAddressesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Message_Addressees);
			// The addressees formula is the word role in quotes, again a string literal in formula
			// syntax.
			actionAddressesColumn.Formula = "\"role\""; 
			// Only the ErrorMessage view carries this column; the Warning and Info views stop at
			// the addressees column.
			PropertyColumn onlyTriggeredIfRelatedToAnUserIncomingEventColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent);

			//WarningMessage
			view = (TreeView)businessLogic_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.WarningMessage);
			// Same skeleton as ErrorMessage, reusing the same local variables.
			actionParentColumn = view.InsertTreeParentNodeColumn();
			actionParentColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			actionParentColumn.Column.Displayed = false;
            actionConditionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			breaksIfConditionIsTrueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			keyColumn = view.InsertTreeKeyColumn();
            descriptionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			processingColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			processingColumn.WrappingWayVertex = businessLogic_DataProcessingLocation;
			processingColumn.Column.Displayed = false;
            messageTextColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageText);
            actionMessageBoxTitle = view.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageBoxTitle);
            actionAddressesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Message_Addressees);
            // Formulas are assigned after all three message columns are inserted, whereas the
            // ErrorMessage view sets each one right after inserting it; the formula text on each
            // column is the same.
            messageTextColumn.Formula = "\"\"";
            actionMessageBoxTitle.Formula = "\"\"";
            actionAddressesColumn.Formula = "\"role\"";
			
			//InfoMessage
			view = (TreeView)businessLogic_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.InfoMessage);
			// InfoMessage is built exactly like WarningMessage, column for column.
			actionParentColumn = view.InsertTreeParentNodeColumn();
			actionParentColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			actionParentColumn.Column.Displayed = false;
			actionConditionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			breaksIfConditionIsTrueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			keyColumn = view.InsertTreeKeyColumn();
			descriptionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			processingColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			processingColumn.WrappingWayVertex = businessLogic_DataProcessingLocation;
			processingColumn.Column.Displayed = false;
            messageTextColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageText);
            actionMessageBoxTitle = view.InsertPropertyColumn(ruleSet.Global.Property.Message_MessageBoxTitle);
            actionAddressesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.Message_Addressees);
            messageTextColumn.Formula = "\"\"";
            actionMessageBoxTitle.Formula = "\"\"";
            actionAddressesColumn.Formula = "\"role\"";
			
			
			
			//DeletingOutgoingNodeAction
			view = (TreeView)businessLogic_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.DeletingOutgoingNodeAction);
			actionParentColumn = view.InsertTreeParentNodeColumn();
			actionParentColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			actionParentColumn.Column.Displayed = false;
			// Target kinds are drawn from ways_KindVertex, and the cast requires this property to
			// yield a StateColumn.
			StateColumn targetKindColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			targetKindColumn.WrappingWayVertex = ways_KindVertex;
			// A candidate passes only if all three clauses hold. For example, an application kind
			// that is a HeapKind and not a rule-set kind fails the first clause here, yet passes
			// the Updating filter further down.
			targetKindColumn.FilteringCondition = @"!(candidateKind is HeapKind) && candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind"; //Do not include HeapKind and RuleSetKinds as targetKind
			actionConditionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			// DeletedNodes sits between the condition and the break flag, so this view's column
			// order differs from the message views.
			PropertyColumn deletedNodesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.DeletingOutgoingNodeAction_DeletedNodes);
			breaksIfConditionIsTrueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			keyColumn = view.InsertTreeKeyColumn();
			descriptionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			processingColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			processingColumn.WrappingWayVertex = businessLogic_DataProcessingLocation;
			processingColumn.Column.Displayed = false;


			//InsertingOutgoingNodeAction
			view = (TreeView)businessLogic_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.InsertingOutgoingNodeAction);
			actionParentColumn = view.InsertTreeParentNodeColumn();
			actionParentColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			actionParentColumn.Column.Displayed = false;
			targetKindColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			targetKindColumn.WrappingWayVertex = ways_KindVertex;
			// The Inserting filter matches the Deleting one, so heap kinds are excluded from both.
			targetKindColumn.FilteringCondition = @"!(candidateKind is HeapKind) && candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind"; //Do not include HeapKind and RuleSetKinds as targetKind
			actionConditionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			breaksIfConditionIsTrueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			keyColumn = view.InsertTreeKeyColumn();
			descriptionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			processingColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			processingColumn.WrappingWayVertex = businessLogic_DataProcessingLocation;
			processingColumn.Column.Displayed = false;
			// ReferenceValues is inserted but hidden, while the ReferenceNodes column next to it
			// stays visible.
			PropertyColumn referenceValuesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ReferenceValues);
			referenceValuesColumn.Column.Displayed = false;
			PropertyColumn referenceNodesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ReferenceNodes);
			// The formula joins the literal source with the Code of the incoming event's source
			// kind. A source kind with Code Order gives sourceOrder.
			referenceNodesColumn.Formula = "\"source\"+sourceInsertingOutgoingNodeAction.IncomingEvent.SourceKind.Code";
			PropertyColumn convertsToUpdatingIfNodeAlreadyExistsColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists);
			// This flag gets the fixed formula true; the GeneratePropertyEvaluators column
			// inserted next gets no formula.
			convertsToUpdatingIfNodeAlreadyExistsColumn.Formula = "true";
			PropertyColumn generatePropertyEvaluatorsColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators);


			//UpdatingOutgoingNodeAction
			view = (TreeView)businessLogic_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.UpdatingOutgoingNodeAction);
			actionParentColumn = view.InsertTreeParentNodeColumn();
			actionParentColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			actionParentColumn.Column.Displayed = false;
			targetKindColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
			targetKindColumn.WrappingWayVertex = ways_KindVertex;
			// This filter drops the HeapKind clause, so any application kind that is not a
			// rule-set kind qualifies, heap kinds included.
			targetKindColumn.FilteringCondition = @"candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind"; //ByAll the kinds must support an updating action
			actionConditionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			PropertyColumn updatedNodesColumn = view.InsertPropertyColumn(ruleSet.Global.Property.UpdatingOutgoingNodeAction_UpdatedNodes);
			breaksIfConditionIsTrueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			keyColumn = view.InsertTreeKeyColumn();
			descriptionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			processingColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			processingColumn.WrappingWayVertex = businessLogic_DataProcessingLocation;
			processingColumn.Column.Displayed = false;
			// GeneratePropertyEvaluators is the shared InsertingUpdating property, so the
			// Inserting and Updating views both expose it.
			generatePropertyEvaluatorsColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators);


			//ExternalCall
			view = (TreeView)businessLogic_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.ExternalCall);
			actionParentColumn = view.InsertTreeParentNodeColumn();
			actionParentColumn.WrappingWayVertex = businessLogic_IncomingEventVertex;
			actionParentColumn.Column.Displayed = false;
			// Here the key column comes right after the parent column, ahead of the condition and
			// break columns, unlike the other tree views in this method.
			keyColumn = view.InsertTreeKeyColumn();
			actionConditionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Condition);
			breaksIfConditionIsTrueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue);
			descriptionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_Description);
			processingColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation);
			processingColumn.WrappingWayVertex = businessLogic_DataProcessingLocation;
			processingColumn.Column.Displayed = false;
			StateColumn externalFunctionColumn = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ExternalCall_ExternalFunction);
			externalFunctionColumn.WrappingWayVertex = externalServices_ExternalFunctionVertex;
			// The choices depend on the concrete subtype. For an SqlCall they are the SQL
			// functions of the incoming event's source kind; for any other ExternalCall the
			// expression yields null.
			externalFunctionColumn.SelectableNodes = "sourceExternalCall is SqlCall ? sourceExternalCall.IncomingEvent.SourceKind.SqlFunctionsBeingSourceKind : null";
			// AlwaysFill is read from ruleSet.Global, like the kinds and properties used
			// throughout this method.
			externalFunctionColumn.ComboBoxBehavior = ruleSet.Global.ComboBoxBehavior.AlwaysFill;

			//SqlCall
			view = (TreeView)businessLogic_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.SqlCall);
			// The SqlCall view adds a single column, its SqlServiceInfo property, and the cast
			// requires that column to be a FieldColumn.
			FieldColumn serviceInfoColumn = (FieldColumn)view.InsertPropertyColumn(ruleSet.Global.Property.SqlCall_SqlServiceInfo);
		}
		#endregion Kind OutgoingAction

		#region Kind TypedNodeAction
		/// <summary>
		/// Builds the single OnlyView for TypedNodeAction, whose hidden parent is an outgoing
		/// action. It then adds one column each for the tree parent node, key value, only-node
		/// parent and heap contributor node properties. The cast throws if the vertex returns
		/// another view type.
		/// </summary>
		private void BusinessLogic_______TypedNodeActionView()
		{
			//TypedNodeAction
			OnlyView view = (OnlyView)businessLogic_TypedNodeActionVertex.InsertView(ruleSet.Global.Kind.TypedNodeAction);
			OnlyParentNodeColumn actionParentColumn = view.InsertOnlyParentNodeColumn();
			// Both statements share a line: the parent column wraps
			// businessLogic_OutgoingActionVertex and is then hidden.
			actionParentColumn.WrappingWayVertex = businessLogic_OutgoingActionVertex; actionParentColumn.Column.Displayed = false;			
			PropertyColumn parentNodeColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingTreeNodeAction_ParentNode);
			PropertyColumn keyValueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingTreeNodeAction_KeyValue);
			PropertyColumn parentNodeInOnlyActionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingOnlyNodeAction_ParentNode);
			// This column holds the ContributorNode property of the heap insert, not a parent node
			// as its local name suggests.
			PropertyColumn parentNodeInHeapActionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingHeapNodeAction_ContributorNode);
		}
		#endregion Kind TypedNodeAction

		#region Kind PropertyEvaluator
		/// <summary>
		/// Adds three LinkViews on businessLogic_PropertyEvaluatorVertex, one per evaluator kind.
		/// Each keys its link on a property chosen from the TargetKind reached through the
		/// evaluator's InsertingUpdatingOutgoingNodeAction, then adds order and
		/// once-per-transaction columns.
		/// </summary>
		private void BusinessLogic_______PropertyEvaluatorView()
		//LinkView
		{
			//FieldEvaluator
			LinkView view = (LinkView)businessLogic_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.FieldEvaluator);
			// The key kind PropertyEvaluator_Property over properties_PropertyVertex makes the
			// chosen property the link key.
			KeyParentNodeColumn actionColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
			actionColumn.WrappingWayVertex = properties_PropertyVertex;
			// Each view's expression starts with a variable named after its own kind:
			// sourceFieldEvaluator here, and sourceStateEvaluator and sourceTriggerEvaluator
			// below.
			actionColumn.SelectableNodes = "sourceFieldEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";			
			PropertyColumn valueSettingOrderColumn = view.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder);
			PropertyColumn setOnlyOncePerTransactionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);
			// Only FieldEvaluator adds FieldValue; StateEvaluator adds StateParentNode instead,
			// and TriggerEvaluator adds no column of its own.
			PropertyColumn fieldValueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.FieldEvaluator_FieldValue);
			
			//StateEvaluator
			view = (LinkView)businessLogic_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.StateEvaluator);
			actionColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
			actionColumn.WrappingWayVertex = properties_PropertyVertex;
			actionColumn.SelectableNodes = "sourceStateEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";			
			valueSettingOrderColumn = view.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder);
			setOnlyOncePerTransactionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);
			PropertyColumn stateParentNodeColumn = view.InsertPropertyColumn(ruleSet.Global.Property.StateEvaluator_StateParentNode);
			
			//TriggerEvaluator
			view = (LinkView)businessLogic_PropertyEvaluatorVertex.InsertView(ruleSet.Global.Kind.TriggerEvaluator);
			actionColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PropertyEvaluator_Property);
			actionColumn.WrappingWayVertex = properties_PropertyVertex;
			actionColumn.SelectableNodes = "sourceTriggerEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetAllProperties";			
			valueSettingOrderColumn = view.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder);
			setOnlyOncePerTransactionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction);
		}
		#endregion Kind PropertyEvaluator

		#region Kind OneToOneEvaluator
		/// <summary>
		/// Inserts three LinkViews on businessLogic_OneToOneEvaluatorVertex, held in separate
		/// locals. The OneToOneEvaluator view gets the inserting-order and generate columns; the
		/// Only and Heap views each add only a key column that picks a kind.
		/// </summary>
		private void BusinessLogic_______OneToOneEvaluatorView()
		//LinkView
		{
			//OneToOneEvaluator
			LinkView view = (LinkView)businessLogic_OneToOneEvaluatorVertex.InsertView(ruleSet.Global.Kind.OneToOneEvaluator);
			PropertyColumn insertingOrderColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OneToOneEvaluator_InsertingOrder);
			PropertyColumn generatePropertyEvaluatorsColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OneToOneEvaluator_GeneratePropertyEvaluators);
			
			//OnlyEvaluator
			LinkView view1 = (LinkView)businessLogic_OneToOneEvaluatorVertex.InsertView(ruleSet.Global.Kind.OnlyEvaluator);
			// The key uses the OneToOneEvaluator_Kind key kind over properties_KindVertex, and its
			// choices are the list that GetOnlyChildhood returns for the action's target kind.
			KeyParentNodeColumn kindOfParentNodeInOnlyEvaluatorAsKeyBoxColumn = view1.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.OneToOneEvaluator_Kind);
			kindOfParentNodeInOnlyEvaluatorAsKeyBoxColumn.WrappingWayVertex = properties_KindVertex;
			kindOfParentNodeInOnlyEvaluatorAsKeyBoxColumn.SelectableNodes = "sourceOnlyEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetOnlyChildhood";
			
			//HeapEvaluator
			LinkView view2 = (LinkView)businessLogic_OneToOneEvaluatorVertex.InsertView(ruleSet.Global.Kind.HeapEvaluator);
			KeyParentNodeColumn kindOfParentNodeInHeapEvaluatorAsKeyBoxColumn = view2.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.OneToOneEvaluator_Kind);
			kindOfParentNodeInHeapEvaluatorAsKeyBoxColumn.WrappingWayVertex = properties_KindVertex;
			// Same key column as the Only view, but the choices come from GetHeapChildhood.
			kindOfParentNodeInHeapEvaluatorAsKeyBoxColumn.SelectableNodes = "sourceHeapEvaluator.InsertingUpdatingOutgoingNodeAction.TargetKind.GetHeapChildhood";
		}
		#endregion Kind OneToOneEvaluator

		#region Kind OneToOneAttributeEvaluator
		/// <summary>
		/// Inserts the OneToOneAttributeEvaluator LinkView with its attribute key, order and
		/// once-per-transaction columns. It then inserts the Field and State views, each adding
		/// just its value column.
		/// </summary>
		private void BusinessLogic________OneToOneAttributeEvaluatorView()
		//LinkView
		{
			//OneToOneAttributeEvaluator
			LinkView view = (LinkView)businessLogic_OneToOneAttributeEvaluatorVertex.InsertView(ruleSet.Global.Kind.OneToOneAttributeEvaluator);
			KeyParentNodeColumn actionColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.OneToOneAttributeEvaluator_Attribute);
			actionColumn.WrappingWayVertex = properties_PropertyVertex;
			// The choices start from every property of the kind held by the evaluator's
			// OneToOneEvaluator. Only those that are Attribute are kept, and the filtered result
			// is cast to Attributes.
			actionColumn.SelectableNodes = "(Attributes)sourceOneToOneAttributeEvaluator.OneToOneEvaluator.Kind.GetAllProperties.Filter(currentProperty is Attribute)";			
			PropertyColumn valueSettingOrderColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OneToOneAttributeEvaluator_ValueSettingOrder);
			PropertyColumn setOnlyOncePerTransactionColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OneToOneAttributeEvaluator_SetOnlyOncePerTransaction);
			
			//OneToOneFieldEvaluator
			view = (LinkView)businessLogic_OneToOneAttributeEvaluatorVertex.InsertView(ruleSet.Global.Kind.OneToOneFieldEvaluator);
			// No key or order column is inserted on the OneToOneFieldEvaluator view; it adds only
			// FieldValue.
			PropertyColumn fieldValueColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OneToOneFieldEvaluator_FieldValue);
			
			//OneToOneStateEvaluator
			view = (LinkView)businessLogic_OneToOneAttributeEvaluatorVertex.InsertView(ruleSet.Global.Kind.OneToOneStateEvaluator);
			// OneToOneStateEvaluator likewise adds only its StateParentNode column.
			PropertyColumn stateParentNodeColumn = view.InsertPropertyColumn(ruleSet.Global.Property.OneToOneStateEvaluator_StateParentNode);
		}
		#endregion Kind OneToOneAttributeEvaluator
	}
}
