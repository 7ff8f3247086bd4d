/*
 * Builds the Business Logic branch of a rule-set navigation graph by creating way vertices and
 * joining each to a parent vertex with an edge. AppliArchitect_BusinessLogicWays runs the steps in
 * a fixed order because each step reads businessLogic_ vertex fields that earlier steps set. The
 * branch descends from the subcategory through the config category, Kind, event-source vertices
 * and a single shared IncomingEvent vertex to OutgoingAction and its evaluators. After a vertex is
 * created, its edge is cast to ForwardEdge to set filtering conditions, grouping labels and icons,
 * hidden next vertices, and insert/delete permissions.
 */
#region

using Norrizo.Ralvivia.TypedRuleSet;

#endregion

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    partial class SubCategoryOfCreatingWays
    {
        public void AppliArchitect_BusinessLogicWays()
        {
            // The subcategory must be first, since every later path is built from its Path and
            // most later vertices hang from it.
            BusinessLogic_SubCategory();
            BusinessLogic__ConfigCategory();
            // Time-based and system event vertices hang directly off the subcategory, not off
            // Kind; they must exist before BusinessLogic_____IncomingEvent adds edges from them.
            BusinessLogic__TimeBasedIncomingEvent();
            BusinessLogic__SystemIncomingEvent();
            BusinessLogic___Kind();
            BusinessLogic____PropertyGroup();
            BusinessLogic_____Property();

            // These four event vertices hang from businessLogic_KindVertex, so
            // BusinessLogic___Kind must have run first.
            BusinessLogic____KeyUpdatingIncomingEvent();
            BusinessLogic____KindUpdatingIncomingEvent();
            BusinessLogic____KindInsertingIncomingEvent();
            BusinessLogic____KindDeletingIncomingEvent();
            // Must follow all seven event-source steps above, because it adds an edge from each of
            // their vertices.
            BusinessLogic_____IncomingEvent();
            BusinessLogic______OutgoingAction();
            BusinessLogic_______TypedNodeAction();
            // Both evaluators hang from the TypedNodeAction vertex, and the attribute evaluator
            // below hangs from the OneToOne evaluator, which fixes this order.
            BusinessLogic________KeyKindEvaluator();
            BusinessLogic________TreeKeyEvaluator();
            BusinessLogic_______PropertyEvaluator();
            BusinessLogic_______OneToOneEvaluator();
            BusinessLogic________OneToOneAttributeEvaluator();

            BusinessLogic__RelatedIncomingEvent();
        }

        void BusinessLogic_SubCategory()
        {
            // The resulting vertex is the root of the branch; its Path is the prefix of every path
            // built in this file.
            businessLogic_SubCategoryVertex = tools.CreateSubCategory(
                "AppliArchitect.Root_I",
                "I ) Business Logic",
                "I",
                ruleSet.Global.Icon.ABC_K__BusinessLogic);
            // The tooltip value carries its own inner quotes, the same form used below for fixed
            // labels, unlike labels built from sourceKind.Code.
            businessLogic_SubCategoryVertex.View(businessLogic_SubCategoryVertex.Kind).
                AlternativeNodeTooltip =
                "\"Insert,modify or delete a NodeAction for Kinds or for the entire Service according to different IncomingEvents\"";

            // Created with InsertWayVertex and then joined to the subcategory by a separate
            // InsertPreviousEdge call; the edge is set to hide its next vertex.
            businessLogic_DataProcessingLocation = ruleSet.Global.Kind.DataProcessingLocation.InsertWayVertex(
                businessLogic_SubCategoryVertex.Path + ".DataProcessingLocation");
            Edge edge = businessLogic_DataProcessingLocation.InsertPreviousEdge(businessLogic_SubCategoryVertex, "");
            edge.IsNextVertexHidden = true;
        }

        void BusinessLogic__ConfigCategory()
        {
            // The Kind vertex is joined to this config category vertex, so this step must run
            // before BusinessLogic___Kind.
            businessLogic_ConfigCategoryVertex = tools.CreateConfigCategory(businessLogic_SubCategoryVertex);
        }

        void BusinessLogic___Kind()
        {
            businessLogic_KindVertex =
                ruleSet.Global.Kind.Kind.InsertWayVertex(businessLogic_SubCategoryVertex.Path + ".Kind");
            // The three pieces join into one expression; under C#-style precedence it reads
            // (application kind and not rule-set kind) or role, so a role kind passes even when it
            // is a rule-set kind. Insert and delete are both switched off on this edge.
            Edge edge = businessLogic_KindVertex.InsertPreviousEdge(businessLogic_ConfigCategoryVertex, "");
            ((ForwardEdge) edge.TypedEdge).FilteringCondition = "candidateKind.IsApplicationKind && " +
                                                                "!candidateKind.IsRuleSetKind || "
                                                                + "candidateKind.IsRole";
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeLabel = "\"Incoming Events on Kinds\"";
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.IncomingEvent;
            ((ForwardEdge) edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge) edge.TypedEdge).AllowDelete = false;
        }

        void BusinessLogic____PropertyGroup()
        {
            // Property groups sit under Kind; their edge hides the next vertex and carries the
            // property-updating label and icon.
            businessLogic_PropertyGroupVertex = ruleSet.Global.Kind.PropertyGroup.InsertWayVertex(
                businessLogic_KindVertex.Path +
                ".PropertyGroup");
            Edge edge = businessLogic_PropertyGroupVertex.InsertPreviousEdge(businessLogic_KindVertex, "");

            edge.IsNextVertexHidden = true;
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.PropertyUpdatingIncomingEvent;
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeLabel = "\"PropertyUpdating\"";
        }

        void BusinessLogic_____Property()
        {
            // The filter "IsRoot?false:true" amounts to not IsRoot: properties whose group belongs
            // to a root kind are left out.
            businessLogic_PropertyVertex = tools.CreateWay(
                businessLogic_PropertyGroupVertex,
                ruleSet.Global.Kind.Property,
                businessLogic_PropertyGroupVertex.Path +
                ".Property",
                "");
            ((ForwardEdge) tools.GetEdge(businessLogic_PropertyVertex)).FilteringCondition =
                "candidateProperty.PropertyGroup.Kind.IsRoot?false:true";
        }

        /// <summary>
        /// Passes an empty string as the last CreateWay argument, as most steps here do.
        /// </summary>
        void BusinessLogic__TimeBasedIncomingEvent()
        {
            businessLogic_TimeBasedIncomingEventVertex = tools.CreateWay(
                businessLogic_SubCategoryVertex,
                ruleSet.Global.Kind.TimeBasedIncomingEvent,
                businessLogic_SubCategoryVertex.Path + ".TimeBasedIncomingEvent",
                "");
        }

        void BusinessLogic__SystemIncomingEvent()
        {
            businessLogic_SystemIncomingEventVertex = tools.CreateWay(
                businessLogic_SubCategoryVertex,
                ruleSet.Global.Kind.SystemIncomingEvent,
                businessLogic_SubCategoryVertex.Path + ".SystemIncomingEvent",
                "");
            // PreviousEdge fetches the edge CreateWay made from the subcategory; insert and delete
            // are both switched off on it.
            Edge edge = businessLogic_SystemIncomingEventVertex.PreviousEdge(businessLogic_SubCategoryVertex);
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.SystemIncomingEvent;
            ((ForwardEdge) edge.TypedEdge).AllowDelete = false;
            ((ForwardEdge) edge.TypedEdge).AllowInsert = false;
        }

        void BusinessLogic____KeyUpdatingIncomingEvent()
        {
            businessLogic_KeyUpdatingIncomingEventVertex = tools.CreateWay(
                businessLogic_KindVertex,
                ruleSet.Global.Kind.KeyUpdatingIncomingEvent,
                businessLogic_KindVertex.Path + ".KeyUpdatingIncomingEvent",
                "");
            // The label is an expression, not a fixed string: for a kind whose Code is "Order" it
            // yields "Order Node Key Updating Event". Only delete is switched off; insert keeps
            // its default.
            Edge edge = businessLogic_KeyUpdatingIncomingEventVertex.PreviousEdge(businessLogic_KindVertex);
            ((ForwardEdge) edge.TypedEdge).AllowDelete = false;
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeLabel =
                "sourceKind.Code+\" Node Key Updating Event\"";
        }

        void BusinessLogic____KindUpdatingIncomingEvent()
        {
            businessLogic_KindUpdatingIncomingEventVertex = tools.CreateWay(
                businessLogic_KindVertex,
                ruleSet.Global.Kind.UpdatingIncomingEvent,
                businessLogic_KindVertex.Path + ".UpdatingIncomingEvent",
                "");
            // Same pattern as key updating: delete switched off, label built from sourceKind.Code
            // plus " Node Updating Event".
            Edge edge = businessLogic_KindUpdatingIncomingEventVertex.PreviousEdge(businessLogic_KindVertex);
            ((ForwardEdge) edge.TypedEdge).AllowDelete = false;
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeLabel = "sourceKind.Code+\" Node Updating Event\"";
        }

        void BusinessLogic____KindInsertingIncomingEvent()
        {
            businessLogic_KindInsertingIncomingEventVertex = tools.CreateWay(
                businessLogic_KindVertex,
                ruleSet.Global.Kind.InsertingIncomingEvent,
                businessLogic_KindVertex.Path + ".InsertingIncomingEvent",
                "");
            // Same pattern: delete switched off, label built from sourceKind.Code plus " Node
            // Inserting Event".
            Edge edge = businessLogic_KindInsertingIncomingEventVertex.PreviousEdge(businessLogic_KindVertex);
            ((ForwardEdge) edge.TypedEdge).AllowDelete = false;
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeLabel =
                "sourceKind.Code+\" Node Inserting Event\"";
        }

        void BusinessLogic____KindDeletingIncomingEvent()
        {
            businessLogic_KindDeletingIncomingEventVertex = tools.CreateWay(
                businessLogic_KindVertex,
                ruleSet.Global.Kind.DeletingIncomingEvent,
                businessLogic_KindVertex.Path + ".DeletingIncomingEvent",
                "");
            // Same pattern: delete switched off, label built from sourceKind.Code plus " Node
            // Deleting Event".
            Edge edge = businessLogic_KindDeletingIncomingEventVertex.PreviousEdge(businessLogic_KindVertex);
            ((ForwardEdge) edge.TypedEdge).AllowDelete = false;
            ((ForwardEdge) edge.TypedEdge).AlternativeGroupingNodeLabel = "sourceKind.Code+\" Node Deleting Event\"";
        }

        void BusinessLogic_____IncomingEvent()
        {
            // A single IncomingEvent vertex serves all sources; its path names them together, and
            // the seven previous edges below make it, and everything hanging from it, reachable
            // from each source.
            businessLogic_IncomingEventVertex = ruleSet.Global.Kind.IncomingEvent.InsertWayVertex(
                businessLogic_KindVertex.Path + ".KeyUpdate/Update/Insert/Delete/Property.IncomingEvent");
            businessLogic_IncomingEventVertex.InsertPreviousEdge(businessLogic_KeyUpdatingIncomingEventVertex, "");
            businessLogic_IncomingEventVertex.InsertPreviousEdge(businessLogic_KindUpdatingIncomingEventVertex, "");
            businessLogic_IncomingEventVertex.InsertPreviousEdge(businessLogic_KindInsertingIncomingEventVertex, "");
            businessLogic_IncomingEventVertex.InsertPreviousEdge(businessLogic_KindDeletingIncomingEventVertex, "");
            businessLogic_IncomingEventVertex.InsertPreviousEdge(businessLogic_PropertyVertex, "");
            businessLogic_IncomingEventVertex.InsertPreviousEdge(businessLogic_TimeBasedIncomingEventVertex, "");
            businessLogic_IncomingEventVertex.InsertPreviousEdge(businessLogic_SystemIncomingEventVertex, "");

            // Only the five Kind-level sources are adjusted below; the time-based and system edges
            // keep their settings.
            TypedEdge edgeOfKeyUpdating = tools.GetEdge(businessLogic_KeyUpdatingIncomingEventVertex);
            TypedEdge edgeOfUpdating = tools.GetEdge(businessLogic_KindUpdatingIncomingEventVertex);
            TypedEdge edgeOfInserting = tools.GetEdge(businessLogic_KindInsertingIncomingEventVertex);
            TypedEdge edgeOfDeleting = tools.GetEdge(businessLogic_KindDeletingIncomingEventVertex);
            TypedEdge edgOfProperty = tools.GetEdge(businessLogic_PropertyVertex);

            // Shows the next vertex for key updating, updating and inserting; the deleting and
            // property edges are not changed here.
            edgeOfKeyUpdating.Edge.IsNextVertexHidden = false;
            edgeOfUpdating.Edge.IsNextVertexHidden = false;
            edgeOfInserting.Edge.IsNextVertexHidden = false;

            ((ForwardEdge) edgeOfKeyUpdating).AllowDelete = false;
            ((ForwardEdge) edgeOfUpdating).AllowDelete = false;
            ((ForwardEdge) edgeOfInserting).AllowDelete = false;
            ((ForwardEdge) edgeOfDeleting).AllowDelete = false;
            ((ForwardEdge) edgOfProperty).AllowDelete = false;
            ((ForwardEdge) edgeOfKeyUpdating).AllowInsert = false;
            ((ForwardEdge) edgeOfUpdating).AllowInsert = false;
            ((ForwardEdge) edgeOfInserting).AllowInsert = false;
            ((ForwardEdge) edgeOfDeleting).AllowInsert = false;
            ((ForwardEdge) edgOfProperty).AllowInsert = false;
            ((ForwardEdge) edgeOfKeyUpdating).AlternativeGroupingNodeLabel =
                "\"Updating Incoming Events on Node Key\"";
            ((ForwardEdge) edgeOfUpdating).AlternativeGroupingNodeLabel = "\"Updating Incoming Events on Node\"";
            ((ForwardEdge) edgeOfInserting).AlternativeGroupingNodeLabel = "\"Inserting Incoming Events on Node\"";
            ((ForwardEdge) edgeOfDeleting).AlternativeGroupingNodeLabel = "\"Deleting Incoming Events on Node\"";
            ((ForwardEdge) edgOfProperty).AlternativeGroupingNodeLabel =
                "\"Updating Incoming Events on Node Properties\"";
            ((ForwardEdge) edgeOfKeyUpdating).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.KeyUpdatingIncomingEvent;
            ((ForwardEdge) edgeOfUpdating).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.UpdatingIncomingEvent;
            ((ForwardEdge) edgeOfInserting).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.IncomingEventInserting;
            ((ForwardEdge) edgeOfDeleting).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.DeletingIncomingEvent;
            ((ForwardEdge) edgOfProperty).AlternativeGroupingNodeIcon =
                ruleSet.Global.Icon.PropertyUpdatingIncomingEvent;
        }

        void BusinessLogic______OutgoingAction()
        {
            // Hangs from the shared IncomingEvent vertex, so the same action subtree is reached
            // from every event source. Unlike most CreateWay calls here, it passes no trailing
            // empty string.
            businessLogic_OutgoingActionVertex = tools.CreateWay(
                businessLogic_IncomingEventVertex,
                ruleSet.Global.Kind.OutgoingAction,
                businessLogic_IncomingEventVertex.Path + ".OutgoingAction");
            Edge edge = businessLogic_OutgoingActionVertex.PreviousEdge(businessLogic_IncomingEventVertex);
        }

        void BusinessLogic_______TypedNodeAction()
        {
            // Insert and delete are switched off on the edge from OutgoingAction; PreviousEdge is
            // looked up again for each setting.
            businessLogic_TypedNodeActionVertex = tools.CreateWay(
                businessLogic_OutgoingActionVertex,
                ruleSet.Global.Kind.TypedNodeAction,
                businessLogic_OutgoingActionVertex.Path + ".TypedNodeAction");
            ((ForwardEdge) businessLogic_TypedNodeActionVertex.PreviousEdge(businessLogic_OutgoingActionVertex).
                               TypedEdge).AllowInsert = false;
            ((ForwardEdge) businessLogic_TypedNodeActionVertex.PreviousEdge(businessLogic_OutgoingActionVertex).
                               TypedEdge).AllowDelete = false;
        }

        void BusinessLogic_______PropertyEvaluator()
        {
            // Sibling of TypedNodeAction under OutgoingAction, with default edge settings.
            businessLogic_PropertyEvaluatorVertex = tools.CreateWay(
                businessLogic_OutgoingActionVertex,
                ruleSet.Global.Kind.PropertyEvaluator,
                businessLogic_OutgoingActionVertex.Path + ".PropertyEvaluator",
                "");
        }

        void BusinessLogic_______OneToOneEvaluator()
        {
            // Also under OutgoingAction; the OneToOneAttributeEvaluator vertex hangs from it, so
            // this step must run before that one.
            businessLogic_OneToOneEvaluatorVertex = tools.CreateWay(
                businessLogic_OutgoingActionVertex,
                ruleSet.Global.Kind.OneToOneEvaluator,
                businessLogic_OutgoingActionVertex.Path + ".OneToOneEvaluator",
                "");
        }

        void BusinessLogic________OneToOneAttributeEvaluator()
        {
            // Reads businessLogic_OneToOneEvaluatorVertex, so it must follow
            // BusinessLogic_______OneToOneEvaluator.
            businessLogic_OneToOneAttributeEvaluatorVertex = tools.CreateWay(
                businessLogic_OneToOneEvaluatorVertex,
                ruleSet.Global.Kind.OneToOneAttributeEvaluator,
                businessLogic_OneToOneEvaluatorVertex.Path +
                ".OneToOneAttributeEvaluator",
                "");
        }

        void BusinessLogic________KeyKindEvaluator()
        {
            // Reads businessLogic_TypedNodeActionVertex, so it must follow
            // BusinessLogic_______TypedNodeAction.
            businessLogic_KeyKindEvaluatorVertex = tools.CreateWay(
                businessLogic_TypedNodeActionVertex,
                ruleSet.Global.Kind.KeyKindEvaluator,
                businessLogic_TypedNodeActionVertex.Path + ".KeyKindEvaluator",
                "");
        }

        void BusinessLogic________TreeKeyEvaluator()
        {
            // Also hangs from the TypedNodeAction vertex, next to the key kind evaluator.
            businessLogic_TreeKeyEvaluatorVertex = tools.CreateWay(
                businessLogic_TypedNodeActionVertex,
                ruleSet.Global.Kind.TreeKeyEvaluator,
                businessLogic_TypedNodeActionVertex.Path + ".TreeKeyEvaluator",
                "");
        }
    }
}
