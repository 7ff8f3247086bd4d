/*
 * Builds the synthesis views for several rule set kinds: links between mode and core kinds,
 * auto-increment tree key properties, key kinds, key kind constraints, contribution links and
 * property groups. Each method inserts a view for a kind from ruleSet.Global on one of the class's
 * vertex fields, then adds key, tree and property columns to it and configures them. Most column
 * behaviour is stored as expression text (Formula, FilteringCondition, Condition,
 * AlternativeNodeLabel) that names the edited item as source… and each offered value as
 * candidate…. WrappingWayVertex ties a column to the vertex whose items supply its values. The
 * vertex fields and ruleSet must already be set when these methods run.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
	{
        /// <summary>
        ///     /// Application - Mode Kind
        /// </summary>
        private void SynthesisViews___AppliModeKind()
        {
            // The cast to LinkView throws InvalidCastException at runtime if InsertView returns a
            // view of another type; the same holds for the OnlyView and TreeView casts in the
            // other methods.
            var sourceLinkBetweenModeAndCoreModeSelectOnlyView = (LinkView) synthesis_LinkBetweenCoreAndModeVertex.InsertView(ruleSet.Global.Kind.LinkBetweenModeAndCore);
            // Both key parent columns, mode kind and core kind, draw their values from
            // synthesis_KindVertex and get readable column names.
            var keyModeKind = sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.LinkBetweenModeAndCore_ModeKind);
            keyModeKind.Column.AlternativeName = "Mode Kind";
            keyModeKind.WrappingWayVertex = synthesis_KindVertex;
            var keyCoreKind = sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.LinkBetweenModeAndCore_CoreKind);
            keyCoreKind.Column.AlternativeName = "Core Kind";
            keyCoreKind.WrappingWayVertex = synthesis_KindVertex;
            // Nodes of this view are labelled with the code of the link's mode kind rather than
            // with a default label.
            sourceLinkBetweenModeAndCoreModeSelectOnlyView.AlternativeNodeLabel = "sourceLinkBetweenModeAndCore.ModeKind.Code";
            // Each icon is tied to a condition on the runtime type of the link. The three
            // tree-to-tree icons also test the core kind (string, rank or int). The two
            // optional-only icons split on the Modal flag of the mode kind's base kind. The
            // mandatory-only and link-to-link icons test only the link type.
            sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_StringKey).Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is StringTreeKind";
            sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey).Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is RankTreeKind";
            sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.TreeKind_IntKey).Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Tree_Tree && sourceLinkBetweenModeAndCore.CoreKind is IntTreeKind";
            sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Optional).Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_OptionalOnly_OptionalOnly && sourceLinkBetweenModeAndCore.ModeKind is OptionalOnlyKind && ((BaseOptionalOnlyKind )sourceLinkBetweenModeAndCore.ModeKind.GetBaseKind).Modal == false";
            sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Modal).Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_OptionalOnly_OptionalOnly && sourceLinkBetweenModeAndCore.ModeKind is OptionalOnlyKind && ((BaseOptionalOnlyKind )sourceLinkBetweenModeAndCore.ModeKind.GetBaseKind).Modal == true";
            sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.OnlyKind_Mandatory).Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly";
            sourceLinkBetweenModeAndCoreModeSelectOnlyView.InsertViewConditionalNodeIcon(ruleSet.Global.Icon.LinkKind).Condition = "sourceLinkBetweenModeAndCore is LinkBetweenModeAndCore_Link_Link";
            
            // synthesis_KindVertex must be set before this method runs; when it is null the method
            // ends with an ArgumentException.
            if(synthesis_KindVertex == null) throw new ArgumentException();
        }
        /// <summary>
        ///     ///AutoIncrementTreeKeyProperties
        /// </summary>
        private void SynthesisViews____AutoIncrementTreeKeyProperties()
        {
            // The last value of an auto-increment tree key is shown as a property column but
            // cannot be edited through this view.
            var sourceAutoIncrementTreeKeyPropertiesOnlyView = (OnlyView) synthesis_AutoIncrementTreeKeyPropertiesVertex.InsertView(ruleSet.Global.Kind.AutoIncrementTreeKeyProperties);
            var foreignKeyValue_1 = sourceAutoIncrementTreeKeyPropertiesOnlyView.InsertPropertyColumn(ruleSet.Global.Property.AutoIncrementTreeKeyProperties_KeyLastValue);
            foreignKeyValue_1.AllowUpdate = false;
        }
        /// <summary>
        ///     /// View Key Kind
        /// </summary>
        private void SynthesisViews____KeyKind()
        {
            var sourceKeyKindTreeView = (TreeView) synthesis_KeyKindVertex.InsertView(ruleSet.Global.Kind.KeyKind);
            // The tree parent of a key kind is its link kind, which is picked from
            // synthesis_KindVertex.
            var keyLinkKindRealization = sourceKeyKindTreeView.InsertTreeParentNodeColumn();
            keyLinkKindRealization.WrappingWayVertex = synthesis_KindVertex;
            keyLinkKindRealization.Column.AlternativeName = "Link Kind";
            var foreignKeyValue = (StateColumn) sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_KeyParentKind);
            foreignKeyValue.WrappingWayVertex = synthesis_KindVertex;
            // The key parent kind may be any application kind that is not the key kind's own
            // BaseLinkKind. A ModeKind qualifies only when it is Implemented. The column is
            // read-only here, so the filter limits what is offered as a value without letting it
            // be edited.
            foreignKeyValue.FilteringCondition = "candidateKind.IsApplicationKind && (candidateKind is ModeKind? ((ModeKind)candidateKind).Implemented : true)"
                + "&& candidateKind != sourceKeyKind.BaseLinkKind";
            foreignKeyValue.AllowUpdate = false;
            var foreignKeyValue_1 = sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Version);
            // The Version formula is an empty string literal.
            foreignKeyValue_1.Formula = "\"\"";
            var domainPrimaryKeyCode = sourceKeyKindTreeView.InsertTreeKeyColumn();
            // The tree key joins Version and the parent kind's code. For example, Version "Old"
            // with parent code "Person" gives "OldPerson"; with an empty Version the key is the
            // parent code alone.
            domainPrimaryKeyCode.Formula = "sourceKeyKind.Version + sourceKeyKind.KeyParentKind.Code";
            domainPrimaryKeyCode.AllowUpdate = false;
            var foreignKeyValue_5 = sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Name);
            // When Version is set, Name becomes the decamelized Version, a space, then the parent
            // name. If the parent name starts with a quote, the quote is moved in front of the
            // whole result. With no Version, Name is the parent name.
            foreignKeyValue_5.Formula = "sourceKeyKind.Version != \"\" ? (sourceKeyKind.KeyParentKind.Name.StartsWith(\"'\") ? \"'\" + sourceKeyKind.Version.Decamelize() + \" \" + sourceKeyKind.KeyParentKind.Name.SubString(1) : sourceKeyKind.Version.Decamelize() + \" \" + sourceKeyKind.KeyParentKind.Name) : sourceKeyKind.KeyParentKind.Name";
            foreignKeyValue_5.Column.AlternativeName = "Name";
            var foreignKeyValue_2 = sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Rank);
            var foreignKeyValue_6 = sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Header);
            // The Name formula text is pasted in here, so it must be assigned before this line. If
            // the stored Name differs from what that formula gives, Header takes the stored Name.
            // Otherwise Header is built like Name, but from the parent's Header.
            foreignKeyValue_6.Formula = "sourceKeyKind.Name != (" + foreignKeyValue_5.Formula + ") ? sourceKeyKind.Name : " + "sourceKeyKind.Version != \"\" ? (sourceKeyKind.KeyParentKind.Header.StartsWith(\"'\") ? \"'\" + sourceKeyKind.Version.Decamelize() + \" \" + sourceKeyKind.KeyParentKind.Header.SubString(1) : sourceKeyKind.Version.Decamelize() + \" \" + sourceKeyKind.KeyParentKind.Header) : sourceKeyKind.KeyParentKind.Header";
            var foreignKeyValue_7 = sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_ReverseGroupingNodeLabel);
            // The ReverseVersion prefix wins when it is set. Otherwise, with a Version, the label
            // reads as the base link label + " being " + Version + parent name. With neither, the
            // label is the base link's grouping label unchanged.
            foreignKeyValue_7.Formula = "sourceKeyKind.ReverseVersion != \"\" ? sourceKeyKind.ReverseVersion + \" \" + sourceKeyKind.BaseLinkKind.GroupingNodeLabel : sourceKeyKind.Version != \"\" ? sourceKeyKind.BaseLinkKind.GroupingNodeLabel + \" being \" + sourceKeyKind.Version + \" \" + sourceKeyKind.KeyParentKind.Name : sourceKeyKind.BaseLinkKind.GroupingNodeLabel";
            var foreignKeyValue_8 = sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_Description);
            foreignKeyValue_8.Formula = "\"\"";
            var keyNodeTextStyle = (StateColumn) sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_NodeTextStyle);
            // The text style and text alignment columns take their values from the shared style
            // and alignment vertices.
            keyNodeTextStyle.WrappingWayVertex = synthesis_TextStyleVertex;
            var keyNodeTextAlignment = (StateColumn) sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_NodeTextAlignment);
            keyNodeTextAlignment.WrappingWayVertex =  synthesis_TextAlignmentVertex;
            var columnKeyKindCanBeFrozen = sourceKeyKindTreeView.InsertPropertyColumn(ruleSet.Global.Property.KeyKind_CanBeFrozen);
        }
        /// <summary>
        ///     /// View Key Kind Constraint
        /// </summary>
        private void SynthesisViews_____KeyKindConstraint()
        {
            var sourceKeyKindConstraintKeyKindReferencesView = (LinkView) synthesis_KeyKindConstraintVertex.InsertView(ruleSet.Global.Kind.KeyKindConstraint);
            
            var columnModeLinkKind = sourceKeyKindConstraintKeyKindReferencesView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindConstraint_ModeLinkKind);
            columnModeLinkKind.WrappingWayVertex = synthesis_KindVertex;
            
            var columnKeyKind = sourceKeyKindConstraintKeyKindReferencesView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.KeyKindConstraint_KeyKind);
            columnKeyKind.WrappingWayVertex = baseKinds_KeyKindVertex;
            // Only key kinds that share the BaseLinkKind of the constraint's mode link kind are
            // offered.
            columnKeyKind.FilteringCondition = "sourceKeyKindConstraint.ModeLinkKind.BaseLinkKind == candidateKeyKind.BaseLinkKind";

            var foreignKeyKindTypeKind = (StateColumn) sourceKeyKindConstraintKeyKindReferencesView.InsertPropertyColumn(ruleSet.Global.Property.KeyKindConstraint_KeyParentKind);
            foreignKeyKindTypeKind.WrappingWayVertex = properties_KindVertex;
            // This filter reads the KeyKind chosen in the column above, so the offered parent
            // kinds change with that choice. A candidate must have the same base kind as that key
            // kind's parent.
            foreignKeyKindTypeKind.FilteringCondition = "sourceKeyKindConstraint.KeyKind.KeyParentKind.GetBaseKind == candidateKind.GetBaseKind";
            
            // The view is fetched again from the vertex by the vertex's own Kind. The as cast
            // yields null when that Kind is not a Kind. The view is then given a label from the
            // constraint's KeyParentKind code.
            var view = synthesis_KeyKindConstraintVertex.View(synthesis_KeyKindConstraintVertex.Kind as Kind);
            view.AlternativeNodeLabel = "sourceKeyKindConstraint.KeyParentKind.Code";

            // A separate vertex lists inherited key kinds in a KeyKind tree view that carries only
            // the tree key column.
            var sourceKeyKindConstraintInheritedKeyKindRegionView = (TreeView) synthesis_Inherited_KeyKindVertex.InsertView(ruleSet.Global.Kind.KeyKind);
            var foreignKeyValue = sourceKeyKindConstraintInheritedKeyKindRegionView.InsertTreeKeyColumn();
        }

        /// <summary>
        ///     /// Synthesis views (ContributionLink tab)
        /// </summary>
        private void SynthesisViews____ContributorLink()
        {
            var sourceContributionLinkRalviviaClassSelectOnlyView = (LinkView) synthesis_ContributorVertex.InsertView(ruleSet.Global.Kind.ContributionLink);

            var reverseKey_baseHeapKind = sourceContributionLinkRalviviaClassSelectOnlyView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributionLink_BaseHeapKind);
            // The base heap kind is chosen from synthesis_KindVertex, and the contributor class is
            // chosen from synthesis_DsetaClass.
            reverseKey_baseHeapKind.WrappingWayVertex = synthesis_KindVertex;

            var foreignKeyContributorRalviviaClass = sourceContributionLinkRalviviaClassSelectOnlyView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.ContributionLink_ContributorDsetaClass);
            foreignKeyContributorRalviviaClass.WrappingWayVertex = synthesis_DsetaClass;
            foreignKeyContributorRalviviaClass.Column.AlternativeName = "Contributor";
            // The contributor follows the same application-kind and Implemented rule as the key
            // parent kind above. It also may not be the class of the link's own BaseHeapKind, so a
            // kind cannot contribute to itself.
            foreignKeyContributorRalviviaClass.FilteringCondition = "candidateDsetaClass != sourceContributionLink.BaseHeapKind.DsetaClass && candidateDsetaClass.Kind.IsApplicationKind && (candidateDsetaClass.Kind is ModeKind ? ((ModeKind)(candidateDsetaClass.Kind)).Implemented : true)";

            var viewConceptParentStyle = (StateColumn) sourceContributionLinkRalviviaClassSelectOnlyView.InsertPropertyColumn(ruleSet.Global.Property.ContributionLink_NodeTextStyle);
            viewConceptParentStyle.WrappingWayVertex = synthesis_TextStyleVertex;

            var viewNodeTextAlignment = (StateColumn) sourceContributionLinkRalviviaClassSelectOnlyView.InsertPropertyColumn(ruleSet.Global.Property.ContributionLink_NodeTextAlignment);
            viewNodeTextAlignment.WrappingWayVertex = synthesis_TextAlignmentVertex;

            // Contribution nodes are labelled with the code of the contributor class's kind.
            sourceContributionLinkRalviviaClassSelectOnlyView.AlternativeNodeLabel = "sourceContributionLink.ContributorDsetaClass.Kind.Code";
        }
        /// <summary>
        ///     ///PropertyGroup
        /// </summary>
        private void SynthesisViews____PropertyGroup()
        {
            var view = synthesis_PropertyGroupVertex.InsertView(synthesis_PropertyGroupVertex.Kind as Kind);
            view.AlternativeNodeLabel = "\"Group : \" + (string) sourcePropertyGroup.Config";
            // The second assignment replaces the first, so property group nodes show the fixed
            // text "Properties" with the property icon.
            view.AlternativeNodeLabel = "\"Properties\"";
            view.AlternativeNodeIcon = ruleSet.Global.Icon.Property;
        }
	}
}
