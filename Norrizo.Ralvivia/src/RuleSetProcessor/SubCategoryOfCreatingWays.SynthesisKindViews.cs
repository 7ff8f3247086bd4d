/*
 * Builds the editing views for several way vertices of this class: one tree view for Kind, and
 * link views for ApplyingOfInheritance, ModeGenesis and LinkBetweenModeAndCore. Each method takes
 * a vertex field and inserts a view for a rule-set kind. It then adds columns for properties or
 * key parents and fills them with expression strings for formulas, filtering conditions, node
 * labels and icon conditions. Columns whose values are chosen from other rows set
 * WrappingWayVertex to another vertex field. Those fields and ruleSet are read when these methods
 * run, so they need to hold their objects by then.
 */
using System.Drawing;

using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    internal partial class SubCategoryOfCreatingWays
    {

        #region the function for defining the Views of Kind

        /// <summary>
        /// Inserts one TreeView on synthesis_KindVertex with a column for each listed Kind
        /// property, added in the order written. The list runs from the base Kind settings through
        /// tree key, only-kind, mono-parent and link-kind settings. Most columns are plain
        /// PropertyColumns. The ones that pick their value from another set of rows are cast to
        /// StateColumn and given a vertex to draw from.
        /// </summary>
        private void SynthesisViews___Kind()
        {
            // The result of InsertView is cast to TreeView, so this throws InvalidCastException if
            // the vertex returns another view type for Kind.
            TreeView TreeView0 = (TreeView) synthesis_KindVertex.InsertView(ruleSet.Global.Kind.Kind);
                // Each cast to StateColumn needs InsertPropertyColumn to return that subtype for
                // the property. A property that yields a plain PropertyColumn would make the cast
                // throw.
                StateColumn StateColumn0 = (StateColumn) TreeView0.InsertPropertyColumn(ruleSet.Global.Property.MonoParentKind_ParentKind);
                    // Parent kinds are chosen from the same Kind vertex this view is inserted on,
                    // so the column refers back to rows of its own vertex.
                    StateColumn0.WrappingWayVertex = this.synthesis_KindVertex;
                    // A candidate must differ from the kind being edited and must be an
                    // application kind. If it is a ModeKind it must also be implemented. Any
                    // candidate that is not a ModeKind passes that last test, because the
                    // conditional then gives true.
                    StateColumn0.FilteringCondition = "candidateKind != sourceMonoParentKind && candidateKind.IsApplicationKind && (candidateKind is ModeKind? ((ModeKind)candidateKind).Implemented : true)";
                // This column also draws from the Kind vertex, but no FilteringCondition is set
                // here, unlike the parent kind column above.
                StateColumn StateColumn1 = (StateColumn) TreeView0.InsertPropertyColumn(ruleSet.Global.Property.ModeMonoParentKind_BaseMonoParentKind);
                    StateColumn1.WrappingWayVertex = this.synthesis_KindVertex;
                // The tree key column gets only a formula. For an OnlyKind whose parent kind has
                // Code "Order" it yields "OrderExtension", and for any other kind it yields null.
                TreeKeyColumn TreeKeyColumn0 = TreeView0.InsertTreeKeyColumn();
                    TreeKeyColumn0.Formula = "sourceKind is OnlyKind? ((MonoParentKind)sourceKind).ParentKind.Code + \"Extension\" : null";
                PropertyColumn PropertyColumn0 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_Name);
                    // The formula reads the matching Default member of the source kind. The
                    // grouping node code, grouping node label and header columns below follow the
                    // same pattern.
                    PropertyColumn0.Formula = "sourceKind.DefaultName";
                PropertyColumn PropertyColumn1 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeCode);
                    PropertyColumn1.Formula = "sourceKind.DefaultGroupingNodeCode";
                PropertyColumn PropertyColumn2 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabel);
                    PropertyColumn2.Formula = "sourceKind.DefaultGroupingNodeLabel";
                // No formula is set on this column or on most of those below it, so they carry
                // only the property.
                PropertyColumn PropertyColumn3 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_AreTypedConstantsGenerated);

                PropertyColumn PropertyColumn5 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_Header);
                    PropertyColumn5.Formula = "sourceKind.DefaultHeader";
                PropertyColumn PropertyColumn6 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_Description);
                // Icon columns draw on synthesis_IconVertex and keep only candidates whose
                // IsApplicationIcon is true. The grouping node icon column further down repeats
                // the same filter.
                StateColumn StateColumn3 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeIcon);
                    StateColumn3.WrappingWayVertex = synthesis_IconVertex;
                    StateColumn3.FilteringCondition = "candidateIcon.IsApplicationIcon";
                PropertyColumn PropertyColumn7 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelFormula);
                PropertyColumn PropertyColumn8 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeNameFormula);
                // Text style columns take their choices from synthesis_TextStyleVertex, with no
                // filtering condition.
                StateColumn StateColumn4 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeLabelTextStyle);
                    StateColumn4.WrappingWayVertex = synthesis_TextStyleVertex;
                PropertyColumn PropertyColumn9 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_NodeTooltip);
                    // The formula builds expression text rather than plain text. For a kind with
                    // Code "Order", the concatenation gives sourceOrder.KindName + ":" +
                    // sourceOrder.KindDescription. The tooltip is therefore itself a formula over
                    // the node's own name and description members.
                    PropertyColumn9.Formula = " \"source\" + sourceKind.Code + \".KindName + \\\":\\\" + source\" + sourceKind.Code + \".KindDescription\"";
                StateColumn StateColumn5 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeIcon);
                    StateColumn5.WrappingWayVertex = synthesis_IconVertex;
                    StateColumn5.FilteringCondition = "candidateIcon.IsApplicationIcon";
                StateColumn StateColumn6 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_GroupingNodeLabelTextStyle);
                    StateColumn6.WrappingWayVertex = synthesis_TextStyleVertex;
                PropertyColumn PropertyColumn10 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_IsReferenceData);
                StateColumn StateColumn7 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_StorageMode);
                    // Storage mode values come from baseKinds_StorageMode. The other state columns
                    // in this method use synthesis_ vertex fields.
                    StateColumn7.WrappingWayVertex = this.baseKinds_StorageMode;
                PropertyColumn PropertyColumn11 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.Kind_DeleteAllNodes);

                PropertyColumn PropertyColumn13 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.ModeKind_Implemented);

                // Lazy loading and migration behaviour each draw from their own vertex field, with
                // no filter.
                StateColumn StateColumn12 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseKind_LazyLoading);
                    StateColumn12.WrappingWayVertex = this.synthesis_LazyLoadingVertex;
                StateColumn StateColumn13 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseKind_MigrationBehaviour);
                    StateColumn13.WrappingWayVertex = this.synthesis_MigrationBehaviourVertex;
                PropertyColumn PropertyColumn17 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_KeyCode);
                    // Picks the key code by kind. A BaseRankTreeKind gives "Rank". A
                    // BaseStringTreeKind with AreTypedConstantsGenerated true gives "Code". Every
                    // other tree kind, including a string kind without typed constants, gives
                    // "Name".
                    PropertyColumn17.Formula = "sourceBaseTreeKind is BaseRankTreeKind ? \"Rank\" : ((sourceBaseTreeKind is BaseStringTreeKind && sourceBaseTreeKind.AreTypedConstantsGenerated) ? \"Code\" : \"Name\")";
                PropertyColumn PropertyColumn18 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_KeyName);
                    // The key name is derived by Decamelize from the KeyCode result above, so it
                    // follows whichever of the three codes that formula chose.
                    PropertyColumn18.Formula = "sourceBaseTreeKind.KeyCode.Decamelize(true)";
                PropertyColumn PropertyColumn19 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_KeyHeader);
                PropertyColumn PropertyColumn20 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_KeyDescription);
                StateColumn StateColumn16 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_NodeKeyTextStyle);
                    StateColumn16.WrappingWayVertex = synthesis_TextStyleVertex;
                // Key text alignment is chosen from synthesis_TextAlignmentVertex.
                StateColumn StateColumn17 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseTreeKind_NodeKeyTextAlignment);
                    StateColumn17.WrappingWayVertex = synthesis_TextAlignmentVertex;
                // From here on, key limits and formats are grouped by tree key subtype: string
                // length and mask, then int, rank, auto-increment, decimal and date-time settings.
                // None of them has a formula.
                PropertyColumn PropertyColumn21 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseStringTreeKind_KeyMinLength);
                PropertyColumn PropertyColumn22 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseStringTreeKind_KeyMaxLength);
                PropertyColumn PropertyColumn23 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseStringTreeKind_Mask);
                PropertyColumn PropertyColumn24 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseIntTreeKind_KeyMinValue);
                PropertyColumn PropertyColumn25 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseIntTreeKind_KeyMaxValue);
                PropertyColumn PropertyColumn26 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseIntTreeKind_KeyFormat);
                PropertyColumn PropertyColumn27= TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseRankTreeKind_KeyFormat);
                PropertyColumn PropertyColumn28 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseAutoIncrementTreeKind_KeyFormat);
                PropertyColumn PropertyColumn29 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseDecimalTreeKind_KeyMinValue);
                PropertyColumn PropertyColumn30 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseDecimalTreeKind_KeyMaxValue);
                PropertyColumn PropertyColumn31 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseDecimalTreeKind_KeyFormat);
                PropertyColumn PropertyColumn32 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_DateTimeTreeKindAccuracy);
                PropertyColumn PropertyColumn33 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMinValue);
                PropertyColumn PropertyColumn34 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMaxValue);
                PropertyColumn PropertyColumn35 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_KeyFormat);
                PropertyColumn PropertyColumn36 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseDateTimeTreeKind_TimeZoneInvariant);
				// Settings for optional only kinds, mono-parent kinds and link kinds follow, again
				// without formulas.
				PropertyColumn PropertyColumn39 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseOptionalOnlyKind_Modal);
                PropertyColumn PropertyColumn40 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.OptionalOnlyKind_NodeInsertingDescription);
                PropertyColumn PropertyColumn41 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.OptionalOnlyKind_NodeDeletingDescription);
                PropertyColumn PropertyColumn42 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseMonoParentKind_CanBeFrozen);
                PropertyColumn PropertyColumn43 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_SmartDefaultNaming);
                PropertyColumn PropertyColumn44 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_CreateParentGetters);
                PropertyColumn PropertyColumn45 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_BreaksOnSuccessfulCombinationChecking);
                PropertyColumn PropertyColumn46 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_InsertFirstModes);
                PropertyColumn PropertyColumn49 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.LinkKind_DeleteModes);
                // A mode link kind's base link kind is picked from the Kind vertex, limited to
                // candidates that are application kinds.
                StateColumn StateColumn25 = (StateColumn)TreeView0.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_BaseLinkKind);
                    StateColumn25.WrappingWayVertex = synthesis_KindVertex;
                    StateColumn25.FilteringCondition = "candidateBaseLinkKind.IsApplicationKind";
                PropertyColumn PropertyColumn51= TreeView0.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_InsertDirectCores);
                PropertyColumn PropertyColumn52 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.ModeLinkKind_DeleteDirectCores);
                PropertyColumn PropertyColumn53 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseLinkKind_InsertFinalModes);
                PropertyColumn PropertyColumn54 = TreeView0.InsertPropertyColumn(ruleSet.Global.Property.BaseLinkKind_InsertDiagonalFinalModes);
            
        }

        #endregion

        #region the function for defining the Views of ApplyingOfInheritance

        /// <summary>
        /// Inserts a LinkView for ApplyingOfInheritance. Its two key parent columns tie a base
        /// mono-parent kind to an inheritance layer, and a rank column is added after them.
        /// </summary>
        private void SynthesisViews____ApplyingOfInheritance()
        {
            LinkView LinkView1 = (LinkView)this.synthesis_ApplyingOfInheritanceVertex.InsertView(ruleSet.Global.Kind.ApplyingOfInheritance);
            // Nodes are labelled by the Code of their inheritance layer, given as expression text.
            LinkView1.AlternativeNodeLabel = "sourceApplyingOfInheritance.InheritanceLayer.Code";
                // The first key parent is a base mono-parent kind taken from the Kind vertex. Only
                // candidates whose IsApplicationBaseMonoParentKind holds are kept.
                KeyParentNodeColumn KeyParentNodeColumn1 = (KeyParentNodeColumn)LinkView1.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ApplyingOfInheritance_BaseMonoParentKind);
                    KeyParentNodeColumn1.WrappingWayVertex = synthesis_KindVertex;
                    KeyParentNodeColumn1.FilteringCondition = "candidateBaseMonoParentKind.IsApplicationBaseMonoParentKind";
                // The second key parent is an inheritance layer from
                // synthesis_InheritanceLayerVertex, limited to application inheritance layers.
                KeyParentNodeColumn KeyParentNodeColumn2 = (KeyParentNodeColumn)LinkView1.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ApplyingOfInheritance_InheritanceLayer);
                    KeyParentNodeColumn2.WrappingWayVertex = this.synthesis_InheritanceLayerVertex;
                    KeyParentNodeColumn2.FilteringCondition = "candidateInheritanceLayer.IsApplicationInheritanceLayer";
                // Rank is the only column of this view that is not a key parent.
                PropertyColumn PropertyColumn55 = LinkView1.InsertPropertyColumn(ruleSet.Global.Property.ApplyingOfInheritance_Rank);
        }

        #endregion

        #region the function for defining the Views of ModeGenesis

        /// <summary>
        /// Inserts a LinkView for ModeGenesis that links a mode mono-parent kind to an
        /// ApplyingOfInheritance row, with a column for the mode prefix value.
        /// </summary>
        private void SynthesisViews_____ModeGenesis()
        {
            LinkView LinkView0 = (LinkView) this.synthesis_ModeGenesisVertex.InsertView(ruleSet.Global.Kind.ModeGenesis);
            // Nodes of this view use the fixed ModeGenesis icon set here.
            LinkView0.AlternativeNodeIcon = ruleSet.Global.Icon.ModeGenesis;

                KeyParentNodeColumn KeyParentNodeColumn3 = (KeyParentNodeColumn) LinkView0.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ModeGenesis_ModeMonoParentKind);
                    KeyParentNodeColumn3.WrappingWayVertex = synthesis_KindVertex;
                // This key parent draws on synthesis_ApplyingOfInheritanceVertex, the vertex that
                // SynthesisViews____ApplyingOfInheritance inserts its view on. A ModeGenesis row
                // therefore points at a row that itself ties a kind to a layer.
                KeyParentNodeColumn KeyParentNodeColumn5 = (KeyParentNodeColumn) LinkView0.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ModeGenesis_ApplyingOfInheritance);
                    KeyParentNodeColumn5.WrappingWayVertex = this.synthesis_ApplyingOfInheritanceVertex;
                PropertyColumn PropertyColumn59 = LinkView0.InsertPropertyColumn(ruleSet.Global.Property.ModeGenesis_ModePrefixValue);
        }

        #endregion

        #region the function for defining the Views of LinkBetweenModeAndCore

        /// <summary>
        /// Inserts the LinkView for LinkBetweenModeAndCore with mode and core key columns. It then
        /// sets the node label and a series of conditional node icons, chosen by link subtype and
        /// by the type of the core kind.
        /// </summary>
        private void SynthesisViews___AppliCoreKind()
        {
            LinkView LinkView2 = (LinkView) this.synthesis_LinkBetweenModeAndCoreVertex.InsertView(ruleSet.Global.Kind.LinkBetweenModeAndCore);

                KeyParentNodeColumn KeyParentNodeColumn10 = (KeyParentNodeColumn) LinkView2.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind);
                    // Both key columns draw from the Kind vertex, so only the alternative names
                    // "Mode Kind" and "Core Kind" tell them apart.
                    KeyParentNodeColumn10.Column.AlternativeName = "Mode Kind";
                    KeyParentNodeColumn10.WrappingWayVertex = synthesis_KindVertex;
                KeyParentNodeColumn KeyParentNodeColumn12 = (KeyParentNodeColumn) LinkView2.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind);
                    KeyParentNodeColumn12.Column.AlternativeName = "Core Kind";
                    KeyParentNodeColumn12.WrappingWayVertex = synthesis_KindVertex;
            // The label and icons are set on the view the vertex returns for its own Kind, rather
            // than on LinkView2.
            View View0 = this.synthesis_LinkBetweenModeAndCoreVertex.View(this.synthesis_LinkBetweenModeAndCoreVertex.Kind);
                // Each node is labelled with the Code of its core kind.
                View0.AlternativeNodeLabel = "sourceLinkBetweenModeAndCore.CoreKind.Code";

                // Tree-to-tree links get a key-type icon. An abstract variant is used when the
                // core kind is a base string, rank, auto-increment or int tree kind. A plain
                // variant is used when the core kind is a ModeTreeKind that is also the matching
                // concrete tree kind.
                ViewConditionalNodeIcon CondingRow31 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_StringKey_Abstract);
                    CondingRow31.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is BaseStringTreeKind";

                ViewConditionalNodeIcon CondingRow21 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_StringKey);
                    CondingRow21.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is ModeTreeKind && sourceLinkBetweenModeAndCore.CoreKind is StringTreeKind";

                ViewConditionalNodeIcon CondingRow30 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
                    CondingRow30.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is BaseRankTreeKind";

                ViewConditionalNodeIcon CondingRow20 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
                    CondingRow20.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is ModeTreeKind && sourceLinkBetweenModeAndCore.CoreKind is RankTreeKind";

                ViewConditionalNodeIcon CondingRow43 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
                    CondingRow43.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is BaseAutoIncrementTreeKind";

                ViewConditionalNodeIcon CondingRow25 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
                    CondingRow25.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is ModeTreeKind && sourceLinkBetweenModeAndCore.CoreKind is AutoIncrementTreeKind";

                ViewConditionalNodeIcon CondingRow9 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_IntKey_Abstract);
                    CondingRow9.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is BaseIntTreeKind";

                ViewConditionalNodeIcon CondingRow17 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_IntKey);
                    CondingRow17.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is ModeTreeKind && sourceLinkBetweenModeAndCore.CoreKind is IntTreeKind";

                // Optional-only links are split on the core kind's Modal flag: false gives the
                // optional icons and true gives the modal ones. Both an abstract and a plain icon
                // are added for each flag value.
                ViewConditionalNodeIcon CondingRow179 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Optional_Abstract);
                    CondingRow179.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_OptionalOnly_OptionalOnly && sourceLinkBetweenModeAndCore.CoreKind is BaseOptionalOnlyKind && ((BaseOptionalOnlyKind )sourceLinkBetweenModeAndCore.CoreKind).Modal == false";

                ViewConditionalNodeIcon CondingRow155 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Modal_Abstract);
                    CondingRow155.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_OptionalOnly_OptionalOnly && sourceLinkBetweenModeAndCore.CoreKind is BaseOptionalOnlyKind && ((BaseOptionalOnlyKind )sourceLinkBetweenModeAndCore.CoreKind).Modal == true";

                ViewConditionalNodeIcon CondingRow172 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Optional);
                    CondingRow172.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_OptionalOnly_OptionalOnly && sourceLinkBetweenModeAndCore.CoreKind is BaseOptionalOnlyKind && ((BaseOptionalOnlyKind )sourceLinkBetweenModeAndCore.CoreKind).Modal == false";

                ViewConditionalNodeIcon CondingRow148 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Modal);
                    CondingRow148.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_OptionalOnly_OptionalOnly && sourceLinkBetweenModeAndCore.CoreKind is BaseOptionalOnlyKind && ((BaseOptionalOnlyKind )sourceLinkBetweenModeAndCore.CoreKind).Modal == true";

                // Mandatory-only links use the abstract icon for a BaseMandatoryOnlyKind core and
                // the plain icon for a ModeMandatoryOnlyKind core.
                ViewConditionalNodeIcon CondingRow180 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Mandatory_Abstract);
                    CondingRow180.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly && sourceLinkBetweenModeAndCore.CoreKind is BaseMandatoryOnlyKind";

                ViewConditionalNodeIcon CondingRow173 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Mandatory);
                    CondingRow173.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly && sourceLinkBetweenModeAndCore.CoreKind is ModeMandatoryOnlyKind";

                // Every link-to-link pairing gets the constrained link kind icon, with no test on
                // the core kind.
                ViewConditionalNodeIcon CondingRow181 = View0.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.LinkKind_Constrained);
                    CondingRow181.Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Link_Link";
        }

        #endregion

    }

}
