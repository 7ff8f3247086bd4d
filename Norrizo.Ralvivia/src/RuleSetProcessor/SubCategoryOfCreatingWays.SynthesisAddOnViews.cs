/*
 * Builds the synthesis views for the root, add-on manager, client add-on, server add-on, plug-in
 * and public role kinds. Each step takes a view for a kind from ruleSet.Global out of one of the
 * shared synthesis_*Vertex fields and adds property, tree key, key parent or child link columns to
 * it. AppliArchitect_SynthesisViews is the entry point, and it runs these steps in a fixed order.
 * Every view is cast to a concrete type (TreeView, OnlyView or LinkView), so the vertex must
 * return that type. Some steps also set column names, icons, read-only flags and filtering
 * conditions.
 */
using System;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor {
    internal partial class SubCategoryOfCreatingWays {

#region Ways
#region Ways_AppliArchitect_ConfigWays

        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        public void AppliArchitect_ConfigWays() {
        }

#endregion
#region Ways_AppliArchitect_SynthesisViews

        /// <summary>
        /// Runs each view-building step once, in the listed order; an exception in one step stops
        /// every step after it.
        /// </summary>
        public void AppliArchitect_SynthesisViews() {
            SynthesisViews_SubCategory();

            SynthesisViews__AddOnManager();

            SynthesisViews___ClientAddOn();
            SynthesisViews____ClientAddOnRoleKind();
            SynthesisViews___PlugIn();
            SynthesisViews____PlugInRoleKind();
            SynthesisViews___ServerAddOn();
            SynthesisViews___PublicRoleKind();
            SynthesisViews___Kind();
            SynthesisViews____ApplyingOfInheritance();
            SynthesisViews_____ModeGenesis();
            SynthesisViews___AppliCoreKind();
            SynthesisViews___AppliModeKind();
            SynthesisViews____AutoIncrementTreeKeyProperties();
            SynthesisViews____KeyKind();
            SynthesisViews_____KeyKindConstraint();
            SynthesisViews____ContributorLink();
            SynthesisViews____PropertyGroup();
            SynthesisViews_____Property();
            SynthesisViews_____Property_PropertyColumn();
            SynthesisViews____ConditionalIconsAndNodeLabelStyleOfKinds();

            SynthesisViews___Vertex();
            SynthesisViews____BaseWayBuilder();
            SynthesisViews____PreviousEdge();
            SynthesisViews____NextEdge();
            SynthesisViews_____TypedEdge();
            SynthesisViews_____HugeEdge();

            SynthesisViews____View();
            SynthesisViews_____View_PropertyColumn();
            SynthesisViews_____TreeKeyColumn();
            SynthesisViews_____TreeParentColumn();
            SynthesisViews_____ContributorNodeColumn();
            SynthesisViews______ContributorNodeColumnContributor();
            SynthesisViews_____KeyParentNodeColumn();
            SynthesisViews_____OnlyParentColumn();
            SynthesisViews______UniqueChildMergedViewColumn();
            SynthesisViews_____ChildLinkNodesColumn();

            SynthesisViews_______ColumnView();
            SynthesisViews_______Column2View();
            SynthesisViews_______Column3View();
            SynthesisViews_______Column4View();
            SynthesisViews_______ColumnByStateView2();
            SynthesisViews_______ColumnByStateView3();
            SynthesisViews_______ColumnByStateView4();
            SynthesisViews_______ColumnByStateView5();
            SynthesisViews______ViewConditionalNodeIcon();
            SynthesisViews______ViewConditionalNodeLabelStyle();
            SynthesisViews_______ColumnTextStyle();

            SynthesisViews____RecursiveViewOfCoreKindAndModeKind();
            SynthesisViews____IncomingEvent();
            SynthesisViews_____OutgoingAction();
            SynthesisViews______TypedNodeAction();
            SynthesisViews______PropertyEvaluator();
            SynthesisViews______KeyKindEvaluator();
            SynthesisViews______TreeKeyEvaluator();

            SynthesisViews_RelatedOutgoingActionView();
            SynthesisViews__RelatedTypedNodeActionView();

            SynthesisViews__Printing();
        }

        void SynthesisViews_SubCategory() {
            // Calls View rather than InsertView, as the other steps do, and casts the result to
            // TreeView. A result of another type throws InvalidCastException, and a null result
            // passes the cast but fails at the first InsertPropertyColumn below.
            TypedRuleSet.TreeView treeView = (TypedRuleSet.TreeView)synthesis_SubCategoryVertex.View(ruleSet.Global.Kind.Root);

            TypedRuleSet.PropertyColumn rootInitPropertyColumn;
            // Adds the five root init property columns in this order: Init, InitExpressions,
            // InitWays, InitBusinessLogic, InitIcons.
            rootInitPropertyColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Root_Init);
            TypedRuleSet.PropertyColumn rootInitExpressionsPropertyColumn;
            rootInitExpressionsPropertyColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Root_InitExpressions);
            TypedRuleSet.PropertyColumn rootInitWaysPropertyColumn;
            rootInitWaysPropertyColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Root_InitWays);
            TypedRuleSet.PropertyColumn rootInitBusinessLogicPropertyColumn;
            rootInitBusinessLogicPropertyColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Root_InitBusinessLogic);
            TypedRuleSet.PropertyColumn rootInitIconsPropertyColumn;
            rootInitIconsPropertyColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.Root_InitIcons);
        }

        void SynthesisViews__AddOnManager() {
            TypedRuleSet.OnlyView view;
            TypedRuleSet.PropertyColumn propertyColumn;


            // The add-on manager gets an OnlyView with two property columns, URL then PublicKey.
            view = (TypedRuleSet.OnlyView)synthesis_AddOnManagerVertex.InsertView(ruleSet.Global.Kind.AddOnManager);

            propertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.AddOnManager_URL);
            propertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.AddOnManager_PublicKey);

            // Sets the line count on the shared Global property object itself, not on the column
            // returned above, so every holder of that property object sees the value 5.
            ruleSet.Global.Property.AddOnManager_PublicKey.TextBoxLinesCount = 5;
        }

        void SynthesisViews___ClientAddOn() {
            TypedRuleSet.TreeView view;
            TypedRuleSet.TreeKeyColumn treeKeyColumn;
            TypedRuleSet.PropertyColumn pagePropertyColumn;
            TypedRuleSet.ChildLinkNodesColumn childLinkNodesColumn;


            // Inserts a TreeView for the client add-on kind and gives its nodes the AddOn icon,
            // the same icon the server add-on and plug-in views use.
            view = (TypedRuleSet.TreeView)synthesis_ClientAddOnVertex.InsertView(ruleSet.Global.Kind.ClientAddOn);
            view.AlternativeNodeIcon = ruleSet.Global.Icon.AddOn;

            // The tree key column comes before the property columns, so it is the first column of
            // this view.
            treeKeyColumn = view.InsertTreeKeyColumn();

            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ClientAddOn_FileName);
            // FileName and Name are given alternative column names; Description and Mandatory keep
            // no override.
            pagePropertyColumn.Column.AlternativeName = "Dll Name";
            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ClientAddOn_Name);
            pagePropertyColumn.Column.AlternativeName = "Generated Class Identifiant";
            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ClientAddOn_Description);
            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ClientAddOn_Mandatory);

            // Adds a child link nodes column over the ClientAddOnRoleKind_ClientAddOn key kind,
            // wrapped by the kind vertex. Its filtering condition is a code string that is stored
            // as text and not run here.
            childLinkNodesColumn = view.InsertChildLinkNodesColumn(ruleSet.Global.KeyKind.ClientAddOnRoleKind_ClientAddOn);
            childLinkNodesColumn.WrappingWayVertex = synthesis_KindVertex;
            childLinkNodesColumn.FilteringCondition = "((BaseHeapKind)Kind.Role).ContributionLinks.ContributorDsetaClasses.Kinds.Contains(candidateKind)";
        }

        /// <summary>
        /// Has an empty body, so the client add-on role kind step adds nothing.
        /// </summary>
        void SynthesisViews____ClientAddOnRoleKind() {
        }

        /// <summary>
        /// Follows the same pattern as the client add-on view: a tree key, the same four property
        /// columns and the same alternative names. It adds no child link nodes column.
        /// </summary>
        void SynthesisViews___ServerAddOn() {
            TypedRuleSet.TreeView view;
            TypedRuleSet.TreeKeyColumn treeKeyColumn;
            TypedRuleSet.PropertyColumn pagePropertyColumn;


            view = (TypedRuleSet.TreeView)synthesis_ServerAddOnVertex.InsertView(ruleSet.Global.Kind.ServerAddOn);
            view.AlternativeNodeIcon = ruleSet.Global.Icon.AddOn;

            treeKeyColumn = view.InsertTreeKeyColumn();

            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ServerAddOn_FileName);
            pagePropertyColumn.Column.AlternativeName = "Dll Name";
            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ServerAddOn_Name);
            pagePropertyColumn.Column.AlternativeName = "Generated Class Identifiant";
            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ServerAddOn_Description);
            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ServerAddOn_Mandatory);
        }

        void SynthesisViews___PlugIn() {
            TypedRuleSet.TreeView view;
            TypedRuleSet.TreeKeyColumn treeKeyColumn;
            TypedRuleSet.PropertyColumn pagePropertyColumn;
            TypedRuleSet.ChildLinkNodesColumn childLinkNodesColumn;


            view = (TypedRuleSet.TreeView)synthesis_PlugInVertex.InsertView(ruleSet.Global.Kind.PlugIn);
            view.AlternativeNodeIcon = ruleSet.Global.Icon.AddOn;

            treeKeyColumn = view.InsertTreeKeyColumn();
            // Only this view marks its tree key column and its description column with AllowUpdate
            // false; the add-on views leave AllowUpdate unset.
            treeKeyColumn.AllowUpdate = false;
            pagePropertyColumn = view.InsertPropertyColumn(ruleSet.Global.Property.PlugIn_Description);
            pagePropertyColumn.AllowUpdate = false;

            // Adds a child link nodes column over the PlugInRoleKind_PlugIn key kind. It uses the
            // same wrapping vertex and the same filter string as the client add-on column.
            childLinkNodesColumn = view.InsertChildLinkNodesColumn(ruleSet.Global.KeyKind.PlugInRoleKind_PlugIn);
            childLinkNodesColumn.WrappingWayVertex = synthesis_KindVertex;
            childLinkNodesColumn.FilteringCondition = "((BaseHeapKind)Kind.Role).ContributionLinks.ContributorDsetaClasses.Kinds.Contains(candidateKind)";
        }

        /// <summary>
        /// Has an empty body, so the plug-in role kind step adds nothing.
        /// </summary>
        void SynthesisViews____PlugInRoleKind() {
        }

        void SynthesisViews___PublicRoleKind() {
            TypedRuleSet.LinkView view;


            // The public role kind gets a LinkView instead of a TreeView, so it is built from a
            // key parent node column rather than from a tree key.
            view = (TypedRuleSet.LinkView)synthesis_PublicRoleKindVertex.InsertView(ruleSet.Global.Kind.PublicRoleKind);

            TypedRuleSet.KeyParentNodeColumn keyParentNodeColumn;
            // Adds the key parent column over the PublicRoleKind_Kind key kind and gives it the
            // same filter string used by the two child link nodes columns above.
            keyParentNodeColumn = view.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.PublicRoleKind_Kind);
            keyParentNodeColumn.FilteringCondition = "((BaseHeapKind)Kind.Role).ContributionLinks.ContributorDsetaClasses.Kinds.Contains(candidateKind)";
        }

#endregion
#endregion
    }
}
