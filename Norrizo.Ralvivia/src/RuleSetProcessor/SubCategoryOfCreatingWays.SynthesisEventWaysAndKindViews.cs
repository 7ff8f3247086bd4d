/*
 * Builds part of a rule-set graph of "ways" and configures the views of the base kinds. Each
 * Synthesis method calls tools.CreateWay under a parent vertex held in a field of this partial
 * class and stores the new vertex in another field, which later methods then use as their parent.
 * That makes the call order binding: the incoming-event method must run before the outgoing-action
 * method, which must run before the typed-node-action and property-evaluator methods, and the
 * typed-node-action method must run before both evaluator methods. Many of the edges created here
 * are locked against insert and delete and given a grouping label and icon.
 */
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.RuleSetProcessor
{
    internal partial class SubCategoryOfCreatingWays
    {
        /// <summary>
        /// Creates four ways under synthesis_KindVertex, one each for the key-updating, updating,
        /// inserting and deleting incoming-event kinds. It then joins them to a single
        /// incoming-event vertex through previous edges, so synthesis_KindVertex and
        /// synthesis_PropertyVertex must already be set when it runs.
        /// </summary>
        private void Synthesis____IncomingEvent()
        {
            synthesis_incomingEventOnly_KeyUpdatingVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.KeyUpdatingIncomingEvent, "Synthesis.Config.Kind.KeyUpdatingIE", "");
            synthesis_incomingEventOnly_KindUpdatingVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.UpdatingIncomingEvent, "Synthesis.Config.Kind.UpdatingIE", "");
            synthesis_incomingEventOnly_KindInsertingVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.InsertingIncomingEvent, "Synthesis.Config.Kind.InsertingIE", "");
            synthesis_incomingEventOnly_KindDeletingVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.DeletingIncomingEvent, "Synthesis.Config.Kind.DeletingIE", "");
            // The shared incoming-event vertex comes from Kind.IncomingEvent itself rather than
            // from tools.CreateWay, and the five edges below point into it.
            synthesis_incomingEventVertex = ruleSet.Global.Kind.IncomingEvent.InsertWayVertex("Synthesis BusinessLogic InDse");

            TypedEdge tE1 = synthesis_incomingEventVertex.InsertPreviousEdge(synthesis_incomingEventOnly_KeyUpdatingVertex, "").TypedEdge;
            TypedEdge tE2 = synthesis_incomingEventVertex.InsertPreviousEdge(synthesis_incomingEventOnly_KindUpdatingVertex, "").TypedEdge;
            TypedEdge tE3 = synthesis_incomingEventVertex.InsertPreviousEdge(synthesis_incomingEventOnly_KindInsertingVertex, "").TypedEdge;
            TypedEdge tE4 = synthesis_incomingEventVertex.InsertPreviousEdge(synthesis_incomingEventOnly_KindDeletingVertex, "").TypedEdge;
            // A fifth incoming edge comes from synthesis_PropertyVertex, so property updates
            // become one more source of this incoming-event vertex.
            TypedEdge tE5 = synthesis_incomingEventVertex.InsertPreviousEdge(synthesis_PropertyVertex, "").TypedEdge;

            ((ForwardEdge)tE1).AllowDelete = false;
            ((ForwardEdge)tE2).AllowDelete = false;
            ((ForwardEdge)tE3).AllowDelete = false;
            ((ForwardEdge)tE4).AllowDelete = false;
            ((ForwardEdge)tE5).AllowDelete = false;
            ((ForwardEdge)tE1).AllowInsert = false;
            ((ForwardEdge)tE2).AllowInsert = false;
            ((ForwardEdge)tE3).AllowInsert = false;
            ((ForwardEdge)tE4).AllowInsert = false;
            ((ForwardEdge)tE5).AllowInsert = false;

            ((ForwardEdge)tE1).AlternativeGroupingNodeLabel = "\"Updating Incoming Events on Node Key\"";
            ((ForwardEdge)tE2).AlternativeGroupingNodeLabel = "\"Updating Incoming Events on Node\"";
            ((ForwardEdge)tE3).AlternativeGroupingNodeLabel = "\"Inserting Incoming Events on Node\"";
            ((ForwardEdge)tE4).AlternativeGroupingNodeLabel = "\"Deleting Incoming Events on Node\"";
            ((ForwardEdge)tE5).AlternativeGroupingNodeLabel = "\"Updating Incoming Events on Node Properties\"";

            ((ForwardEdge)tE1).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.KeyUpdatingIncomingEvent;
            ((ForwardEdge)tE2).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.UpdatingIncomingEvent;
            ((ForwardEdge)tE3).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.IncomingEventInserting;
            ((ForwardEdge)tE4).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.DeletingIncomingEvent;
            ((ForwardEdge)tE5).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.PropertyUpdatingIncomingEvent;
        }

        /// <summary>
        /// Hangs the outgoing-action way under the incoming-event vertex, so
        /// Synthesis____IncomingEvent must already have set synthesis_incomingEventVertex.
        /// </summary>
        private void Synthesis_____OutgoingAction()
        {
            synthesis_OutgoingActionVertex = tools.CreateWay(synthesis_incomingEventVertex, ruleSet.Global.Kind.OutgoingAction
                                    , "Synthesis.Config.Kind.IncomingEvent.OutgoingAction", "");
            Edge tE5 = synthesis_OutgoingActionVertex.PreviousEdge(synthesis_incomingEventVertex);
        }

        /// <summary>
        /// Chains the typed-node action under the outgoing action. It locks only that one edge
        /// against insert and delete.
        /// </summary>
        private void Synthesis______TypedNodeAction()
        {
            synthesis_TypedNodeActionVertex = tools.CreateWay(synthesis_OutgoingActionVertex, ruleSet.Global.Kind.TypedNodeAction, "Synthesis.Config.Kind.IncomingEvent..OutgoingAction.TypedNodeAction");
            ForwardEdge tE6 = (ForwardEdge)synthesis_TypedNodeActionVertex.PreviousEdge(synthesis_OutgoingActionVertex).TypedEdge;
            tE6.AllowInsert = false;
            tE6.AllowDelete = false;
        }

        /// <summary>
        /// Shares its parent, synthesis_OutgoingActionVertex, with the typed-node action, so both
        /// hang side by side under the outgoing action.
        /// </summary>
        private void Synthesis______PropertyEvaluator()
        {
            synthesis_PropertyEvaluatorVertex = tools.CreateWay(synthesis_OutgoingActionVertex, ruleSet.Global.Kind.PropertyEvaluator, "Synthesis.IncomingEvent.OutgoingAction.PropertyEvaluator", "");
        }

        /// <summary>
        /// Needs synthesis_TypedNodeActionVertex, so it can run only after
        /// Synthesis______TypedNodeAction.
        /// </summary>
        private void Synthesis______KeyKindEvaluator()
        {
            synthesis_KeyKindEvaluatorVertex = tools.CreateWay(synthesis_TypedNodeActionVertex, ruleSet.Global.Kind.KeyKindEvaluator, "Synthesis.Config.Kind.IncomingEvent.OutgoingAction.TypedNodeAction.KeyKindEvaluator", "");
        }

        /// <summary>
        /// Needs synthesis_TypedNodeActionVertex for the same reason as the key-kind evaluator and
        /// sits beside it.
        /// </summary>
        private void Synthesis______TreeKeyEvaluator()
        {
            synthesis_TreeKeyEvaluatorVertex = tools.CreateWay(synthesis_TypedNodeActionVertex, ruleSet.Global.Kind.TreeKeyEvaluator, "Synthesis.Config.Kind.IncomingEvent.OutgoingAction.TypedNodeAction.TreeKeyEvaluator", "");
        }

        /// <summary>
        /// Builds a second, separate outgoing-action and typed-node-action chain directly under
        /// synthesis_KindVertex. Its grouping label is "Related Incoming Events", and it does not
        /// pass through the incoming-event vertex.
        /// </summary>
        private void Synthesis__RelatedIncomingEvent()
        {
            synthesis_RelatedIE_OutgoingActionVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.OutgoingNodeAction, "Synthesis.Config.Kind.OutgoingNodeAction");

            Edge tE = synthesis_RelatedIE_OutgoingActionVertex.PreviousEdge(synthesis_KindVertex);
            ((ForwardEdge)tE.TypedEdge).AlternativeGroupingNodeLabel = "\"Related Incoming Events\"";
            ((ForwardEdge)tE.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.IncomingEvent;
            ((ForwardEdge)tE.TypedEdge).AllowDelete = false;
            ((ForwardEdge)tE.TypedEdge).AllowInsert = false;

            // This CreateWay call passes a non-empty fourth argument, unlike most calls in this
            // document.
            synthesis_RelatedIE_TypedNodeActionVertex = tools.CreateWay(synthesis_RelatedIE_OutgoingActionVertex, ruleSet.Global.Kind.TypedNodeAction, "Synthesis.Config.Kind.OutgoingNodeAction.TypedNodeAction", "Synthesis Related IncomingEvent ");
            ((ForwardEdge)synthesis_RelatedIE_TypedNodeActionVertex.PreviousEdge(synthesis_RelatedIE_OutgoingActionVertex).TypedEdge).AllowInsert = false;
            ((ForwardEdge)synthesis_RelatedIE_TypedNodeActionVertex.PreviousEdge(synthesis_RelatedIE_OutgoingActionVertex).TypedEdge).AllowDelete = false;
        }

        private void Synthesis____ConditionalIconsAndNodeLabelStyleOfKinds()
        {
            // Both conditional-styling ways hang directly under synthesis_KindVertex, each with
            // its own path string.
            synthesis_NodeIconVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.ConditionalNodeIcon, "Synthesis.Config.Kind.ConditionalNodeIcon", "");
            synthesis_NodeTextStyleVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.ConditionalNodeLabelStyle, "Synthesis.Config.Kind.ConditionalLabelStyle", "");
        }

        private void Synthesis______ViewConditionalNodeIcon()
        {
            // Hangs the way under synthesis_ViewVertex, which must already be set.
            synthesis_ViewConditionalNodeIconVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.ViewConditionalNodeIcon, "ViewConditionalNodeIcon");

            Edge tE = synthesis_ViewConditionalNodeIconVertex.PreviousEdge(synthesis_ViewVertex);
        }

        private void Synthesis______ViewConditionalNodeLabelStyle()
        {
            // Mirrors the view conditional node icon method, this time for the label style kind.
            synthesis_ViewConditionaLabelStyleVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.ViewConditionalNodeLabelStyle, "ViewConditionalNodeLabelStyle");

            Edge tE = synthesis_ViewConditionaLabelStyleVertex.PreviousEdge(synthesis_ViewVertex);
        }

        private void Synthesis_______ColumnTextStyle()
        {
            // The parent is synthesis_ColumnVertexByState, while the path text is built from
            // synthesis_ColumnVertex.Path. For example, a Path of "A.B" gives
            // "A.B.LabelColumnTextStyle".
            synthesis_LabelColumnTextStyleVertex = tools.CreateWay(synthesis_ColumnVertexByState, ruleSet.Global.Kind.LabelColumnTextStyle, synthesis_ColumnVertex.Path + ".LabelColumnTextStyle", "");
            synthesis_ContentColumnTextStyleVertex = tools.CreateWay(synthesis_ColumnVertexByState, ruleSet.Global.Kind.ContentColumnTextStyle, synthesis_ColumnVertex.Path + ".ContentColumnTextStyle", "");

        }

        private void Synthesis__Printing()
        {
            // Builds the path by appending ".Printing" to the parent's path instead of using a
            // fixed literal. It then gives only the grouping icon to the edge from
            // synthesis_KindVertex.
            synthesis_PrintingVertex = tools.CreateWay(synthesis_KindVertex, ruleSet.Global.Kind.Printing, synthesis_KindVertex.Path + ".Printing", "");

            Edge tE = synthesis_PrintingVertex.PreviousEdge(synthesis_KindVertex);
            ((ForwardEdge)tE.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.Printing;
        }

        /// <summary>
        /// Runs the view-building steps in one fixed sequence. The groups run as base kinds,
        /// inheritance layer and applying, mono-parent mode kinds, the two mode-link families, and
        /// finally properties.
        /// </summary>
        public void AppliArchitect_KindViews()
        {
            BaseKinds_ServiceView();
            BaseKinds_ServiceInformationsView();
            BaseKinds___DsetaClassView();
            BaseKinds__BaseKindView();
            BaseKinds___AutoIncrementTreeKeyPropertiesView();
            BaseKinds___KeyKindView();
            BaseKinds___ContributionLinkView();
            InheritanceLayer__InheritanceLayerView();
            InheritanceApplying___ApplyingOfInheritanceView();
            ModeMonoParentKinds__ModeMonoParentKindView();
            ModeMonoParentKinds___LinkBetweenModeAndCoreView();
            ModeMonoParentKinds___CoreKindGui();            
            ModeMonoParentKinds___ModeGenesisView();
            ModeLinkKinds1a__ModeLinkKindView();
            ModeLinkKinds1a___KeyKindConstraintView();
            ModeLinkKinds1a___CoresView();
            ModeLinkKinds1a___CoreKindGui(); 
            ModeLinkKinds2__BaseLinkKindView();
            ModeLinkKinds2___LinkBetweenModeAndCoreView();
            ModeLinkKinds2____ModeLinkKindView();
            ModeLinkKinds2___KeyKindConstraintView();
            ModeLinkKinds2___CoresView();
            ModeLinkKinds2___CoreKindGui();
            ModeLinkKinds2___ModesView();
            ModeLinkKinds2___ModeKindGui();
            Properties__KindView();
            Properties___PropertyGroupVertexView();
            Properties____PropertyVertexView();
        }

        private void BaseKinds_ServiceView()
        {
            // Reuses the existing view of Kind.Root through View and casts it to TreeView; the
            // cast throws if the view is of another type.
            TreeView tV = (TreeView)baseKinds_Service.View(ruleSet.Global.Kind.Root);
            tV.AlternativeNodeTooltip = "\"The ApplicationService Name\"";

            PropertyColumn tB01 = tV.InsertPropertyColumn(ruleSet.Global.Property.Root_ServiceName);
            // The default formula is a quoted literal, so a new service starts out named "Untitled
            // Service".
            tB01.Formula = "\"Untitled Service\"";
            tB01.Column.AlternativeName = "Service Name";

            PropertyColumn tB02 = tV.InsertPropertyColumn(ruleSet.Global.Property.Root_ServiceVersion);
            // The escaped pair makes the default an empty string literal instead of a null
            // formula.
            tB02.Formula = "\"\"";
            tB02.Column.AlternativeName = "Service Version";

            PropertyColumn tB04 = tV.InsertPropertyColumn(ruleSet.Global.Property.Root_RuleSetVersion);
            // Both version columns are read-only, while the two columns after them keep their
            // default settings.
            tB04.AllowUpdate = false;
            PropertyColumn tB05 = tV.InsertPropertyColumn(ruleSet.Global.Property.Root_ArchitectWaysVersion);
            tB05.AllowUpdate = false;
            PropertyColumn tB06 = tV.InsertPropertyColumn(ruleSet.Global.Property.Root_ReverseModeKindNaming);
            PropertyColumn tC01 = tV.InsertPropertyColumn(ruleSet.Global.Property.Root_ClientLazyLoading);

            // Unlike the tooltip, the node label is an unquoted member path, so each node shows
            // the value of its ServiceName column.
            tV.AlternativeNodeLabel = "sourceRoot.ServiceName";
            tV.AlternativeNodeIcon = ruleSet.Global.Icon.ApplicationData;
        }

        private void BaseKinds_ServiceInformationsView()
        {
            // Uses InsertView here, where the service view used View, and casts the result to
            // OnlyView.
            OnlyView tV = (OnlyView)baseKinds_ServiceInformations.InsertView(ruleSet.Global.Kind.ServiceInformation);
            tV.AlternativeNodeTooltip = "\"The ApplicationService Informations\"";

            PropertyColumn tB01 = tV.InsertPropertyColumn(ruleSet.Global.Property.ServiceInformation_Company);
            // Company, phone, mail, address, URL and description all default to the quoted empty
            // literal.
            tB01.Formula = "\"\"";
            PropertyColumn tB02 = tV.InsertPropertyColumn(ruleSet.Global.Property.ServiceInformation_Phone);
            tB02.Formula = "\"\"";
            PropertyColumn tB03 = tV.InsertPropertyColumn(ruleSet.Global.Property.ServiceInformation_Mail);
            tB03.Formula = "\"\"";
            PropertyColumn tB04 = tV.InsertPropertyColumn(ruleSet.Global.Property.ServiceInformation_Address);
            tB04.Formula = "\"\"";
            PropertyColumn tB05 = tV.InsertPropertyColumn(ruleSet.Global.Property.ServiceInformation_URL);
            tB05.Formula = "\"\"";
            PropertyColumn tB06 = tV.InsertPropertyColumn(ruleSet.Global.Property.ServiceInformation_Description);
            tB06.Formula = "\"\"";
            PropertyColumn tB07 = tV.InsertPropertyColumn(ruleSet.Global.Property.ServiceInformation_Icon);
            // The icon column gets null rather than the empty literal that the text columns
            // receive.
            tB07.Formula = null;

            tV.AlternativeNodeIcon = ruleSet.Global.Icon.ApplicationData;
        }

        private void BaseKinds___DsetaClassView()
        {
            // The view for the DsetaClass kind is cast to HeapView. Its node label is read through
            // sourceDsetaClass.Kind.Code, so each node is labelled with the code of its kind.
            HeapView iV = (HeapView)baseKinds_DsetaClassVertex.InsertView(ruleSet.Global.Kind.DsetaClass);
            iV.AlternativeNodeLabel = "sourceDsetaClass.Kind.Code";
        }
    }
}
