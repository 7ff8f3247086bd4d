/*
 * Builds part of a rule set's global navigation tree: a "Filtering and Sorting" subcategory with a
 * chain of way vertices beneath it, and the views and columns that show icons, colors, text
 * styles, themes and conditional display settings. The SortingNodes methods form a chain in which
 * each call reads the field written by the one before, so they must run as SubCategory, Kind,
 * WayVertex, View. The view methods read vertex fields such as icons_ApplicationIconVertex,
 * color_ColorVertex and styles_FontStyleVertex, which must already hold vertices. Many columns are
 * tied through WrappingWayVertex to these shared vertices, so one color, font or icon vertex
 * serves several views.
 */
using System.IO;
using System.Resources;
using System.Xml.Schema;
using System.Xml.XPath;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>
    /// This class processes WayToTreeCategory("AppliArchitect.Root_L").
    /// It contains all methods of creating ways by RuleSetProcessor.
    /// </summary>
    internal partial class SubCategoryOfCreatingWays
    {
        /// <summary>
        /// Creates the subcategory under "AppliArchitect.Root_L" with the letter "L" and the
        /// sorting icon, then a config category built from it. Both are kept in fields because
        /// SortingNodes__Kind attaches its first edge to the config category.
        /// </summary>
        private void SortingNodes_SubCategory()
        {
            sortingNodes_SubCategory = tools.CreateSubCategory("AppliArchitect.Root_L", "L) Filtering and Sorting", "L", ruleSet.Global.Icon.SortingFiltering);
            // The tooltip text is wrapped in escaped double quotes, so the stored value is itself
            // a quoted string literal, in the same expression form as the condition and label
            // strings used elsewhere here.
            sortingNodes_SubCategory.View(sortingNodes_SubCategory.Kind).
                AlternativeNodeTooltip = "\"Filtering and Sorting of Nodes which are not implemented up to now\"";

            sortingNodes_ConfigCategory = tools.CreateConfigCategory(sortingNodes_SubCategory);
        }

        /// <summary>
        /// Adds the Kind way vertex below the subcategory and links it back to the config category.
        /// Its path is the subcategory path plus ".Kind", so with a subcategory path P the chain
        /// below becomes P.Kind, P.Kind.WayVertex and P.Kind.WayVertex.View.
        /// </summary>
        private void SortingNodes__Kind()
        {
            sortingNodes_KindVertex = ruleSet.Global.Kind.Kind.InsertWayVertex(sortingNodes_SubCategory.Path + ".Kind");
            // The typed edge is cast to ForwardEdge to set its filter and flags, and the cast
            // throws InvalidCastException if it is another edge type. The condition groups as
            // (IsApplicationKind && !IsRuleSetKind) || IsRoot because && binds tighter than ||. An
            // application kind that is not a rule set kind passes, and a kind with IsRoot passes
            // even if it is a rule set kind. Insertion and deletion are then switched off on this
            // edge.
            Edge edge = sortingNodes_KindVertex.InsertPreviousEdge(sortingNodes_ConfigCategory, "");
            ((ForwardEdge)edge.TypedEdge).FilteringCondition = "candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind || candidateKind.IsRoot";
            ((ForwardEdge)edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge.TypedEdge).AllowDelete = false;
        }

        /// <summary>
        /// Adds the WayVertex way vertex under the Kind vertex, so it must run after
        /// SortingNodes__Kind has set sortingNodes_KindVertex.
        /// </summary>
        private void SortingNodes___WayVertex()
        {
            sortingNodes_WayVertex = ruleSet.Global.Kind.WayVertex.InsertWayVertex(sortingNodes_KindVertex.Path + ".WayVertex");
            // The forward edge only admits way vertices whose Views count is above zero, so a way
            // vertex with no views is left out. As on the Kind edge, insert and delete are turned
            // off.
            Edge edge = sortingNodes_WayVertex.InsertPreviousEdge(sortingNodes_KindVertex, "");
            ((ForwardEdge)edge.TypedEdge).FilteringCondition = "candidateWayVertex.Views.Count > 0";
            ((ForwardEdge)edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge.TypedEdge).AllowDelete = false;
        }

        /// <summary>
        /// Ends the chain with a View way vertex under the WayVertex vertex. No filter or insert
        /// and delete flags are set on its previous edge.
        /// </summary>
        private void SortingNodes____View()
        {
            sortingNodes_ViewVertex = ruleSet.Global.Kind.View.InsertWayVertex(sortingNodes_WayVertex.Path + ".View");
            Edge edge = sortingNodes_ViewVertex.InsertPreviousEdge(sortingNodes_WayVertex, "");
        }

        /// <summary>
        /// This method creates Views.
        /// </summary>
        public void AppliArchitect_GlobalViews()
        {
            // Each call inserts a view into a vertex already held in a field, and none reads a
            // view made by another. Their order therefore does not change which vertex any column
            // wraps.
            Icons__ApplicationIconView();
            Icons__DefaultIconView();
            Icons__IconSizeView();
            Colors__ColorView();
            Styles__TextAlignmentView();
            Styles__FontStyleView();
            Styles__FontFamilyView();
            Styles__TextStyleView();
            Styles__ThemeView();
            ConditionalDisplaying__KindView();
            ConditionalDisplaying__ConditionalNodeIconView();
            ConditionalDisplaying__ConditionalNodeLabelStyleView();
        }

        /// <summary>
        /// Replaces the node icon with the IconSize icon and shows the key plus the size property.
        /// Both theme icon-size columns wrap the vertex filled here.
        /// </summary>
        private void Icons__IconSizeView()
        {
            TreeView treeView = (TreeView)icons_IconSizeVertex.InsertView(ruleSet.Global.Kind.IconSize);
            treeView.AlternativeNodeIcon = ruleSet.Global.Icon.IconSize;
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            PropertyColumn icon16_16_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.IconSize_Size);
        }

        /// <summary>
        /// Application icons and default icons (next method) both show Kind.Icon with key and image
        /// columns but sit on separate vertices. The application icon vertex is the one wrapped by
        /// the window icon, conditional icon, grouping icon and alternative node icon columns.
        /// </summary>
        private void Icons__ApplicationIconView()
        {
            TreeView treeView = (TreeView)icons_ApplicationIconVertex.InsertView(ruleSet.Global.Kind.Icon);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            PropertyColumn icon16_16_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Icon_Image);
        }

        /// <summary>
        /// Adds a child link column through the IconFiltering_Icon key kind, wrapped to the icon
        /// filter vertex. The condition admits only the Application and Default filter values, so
        /// no other IconFilter value is offered.
        /// </summary>
        private void Icons__DefaultIconView()
        {
            TreeView treeView = (TreeView)icons_DefaultIconVertex.InsertView(ruleSet.Global.Kind.Icon);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            PropertyColumn icon16_16_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Icon_Image);
            ChildLinkNodesColumn childLinkNodesColumn = treeView.InsertChildLinkNodesColumn(ruleSet.Global.KeyKind.IconFiltering_Icon);
            childLinkNodesColumn.WrappingWayVertex = icons_IconFilterVertex;
            childLinkNodesColumn.FilteringCondition = "candidateIconFilter == IconFilter.Application || candidateIconFilter == IconFilter.Default";
        }

        /// <summary>
        /// Shows key, red, green, blue, icon and deletable columns. The color vertex filled here is
        /// wrapped by every foreground and background color column in the text style, theme and
        /// conditional label style views.
        /// </summary>
        private void Colors__ColorView()
        {
            TreeView treeView = (TreeView)color_ColorVertex.InsertView(ruleSet.Global.Kind.Color);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            PropertyColumn color_Red_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Color_Red);
            PropertyColumn color_Green_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Color_Green);
            PropertyColumn color_Blue_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Color_Blue);
            PropertyColumn color_Icon_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Color_Icon);
            PropertyColumn color_CanBeDeleted_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Color_CanBeDeleted);
        }

        /// <summary>
        /// Text alignment, font style and font family views each hold only a key column with
        /// AllowUpdate set to false, so entries keep their keys when shown through these views.
        /// </summary>
        private void Styles__TextAlignmentView()
        {
            TreeView treeView = (TreeView)styles_TextAlignmentVertex.InsertView(ruleSet.Global.Kind.TextAlignment);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            treeKeyColumn.AllowUpdate = false;
        }

        private void Styles__FontStyleView()
        {
            TreeView treeView = (TreeView)styles_FontStyleVertex.InsertView(ruleSet.Global.Kind.FontStyle);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            treeKeyColumn.AllowUpdate = false;
        }

        private void Styles__FontFamilyView()
        {
            TreeView treeView = (TreeView)styles_FontFamilyVertex.InsertView(ruleSet.Global.Kind.FontFamily);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            treeKeyColumn.AllowUpdate = false;
        }

        private void Styles__TextStyleView()
        {
            // Each state column is cast from the result of InsertPropertyColumn, which throws
            // InvalidCastException if the property yields a plain property column. Both color
            // columns wrap the same color vertex.
            TreeView treeView = (TreeView)styles_TextStyleVertex.InsertView(ruleSet.Global.Kind.TextStyle);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            StateColumn fontFamilyColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.TextStyle_FontFamily);
            fontFamilyColumn.WrappingWayVertex = styles_FontFamilyVertex;
            StateColumn fontStyleColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.TextStyle_FontStyle);
            fontStyleColumn.WrappingWayVertex = styles_FontStyleVertex;
            StateColumn foregroundColorColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.TextStyle_ForegroundColor);
            foregroundColorColumn.WrappingWayVertex = color_ColorVertex;
            StateColumn backgroundColorColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.TextStyle_BackgroundColor);
            backgroundColorColumn.WrappingWayVertex = color_ColorVertex;
        }

        private void Styles__ThemeView()
        {
            // Each state column wraps the vertex that holds its value type. The tree view and
            // property grid icon sizes wrap the icon-size vertex, fonts wrap the font family or
            // style vertex, colors wrap the color vertex, the window icon wraps application icons,
            // and image layout wraps styles_ImageLayoutVertex. Rank, titles, font sizes and the
            // background image stay plain property columns with no wrapping vertex.
            TreeView treeView = (TreeView)styles_ThemeVertex.InsertView(ruleSet.Global.Kind.Theme);
            treeView.AlternativeNodeIcon = ruleSet.Global.Icon.Theme;
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            PropertyColumn Theme_Rank_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_Rank);
            PropertyColumn theme_WindowTitle_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_WindowTitle);
            StateColumn theme_WindowIcon_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_WindowIcon);
            theme_WindowIcon_Column.WrappingWayVertex = icons_ApplicationIconVertex;
            PropertyColumn theme_TabPageTitle_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_TabPageTitle);
            StateColumn theme_TreeViewIconSize_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_TreeViewIconSize);
            theme_TreeViewIconSize_Column.WrappingWayVertex = icons_IconSizeVertex;
            PropertyColumn theme_TreeViewFontSize_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_TreeViewFontSize);
            StateColumn theme_TreeViewFontFamily_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_TreeViewFontFamily);
            theme_TreeViewFontFamily_Column.WrappingWayVertex = styles_FontFamilyVertex;
            StateColumn theme_TreeViewBackgroundColor_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_TreeViewBackgroundColor);
            theme_TreeViewBackgroundColor_Column.WrappingWayVertex = color_ColorVertex;
            StateColumn theme_TreeViewDefaultForegroundColor_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_TreeViewDefaultForegroundColor);
            theme_TreeViewDefaultForegroundColor_Column.WrappingWayVertex = color_ColorVertex;
            StateColumn theme_TreeViewDefaultFontStyle_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_TreeViewDefaultFontStyle);
            theme_TreeViewDefaultFontStyle_Column.WrappingWayVertex = styles_FontStyleVertex;
            PropertyColumn theme_GridBackgroundImage_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_GridBackgroundImage);
            StateColumn theme_GridBackgroundImageLayout_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_GridBackgroundImageLayout);
            theme_GridBackgroundImageLayout_Column.WrappingWayVertex = styles_ImageLayoutVertex;
            StateColumn theme_PropertyGridIconSize_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_PropertyGridIconSize);
            theme_PropertyGridIconSize_Column.WrappingWayVertex = icons_IconSizeVertex;
            PropertyColumn theme_PropertyGridFontSize_Column = treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_PropertyGridFontSize);
            StateColumn theme_PropertyGridFontFamily_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_PropertyGridFontFamily);
            theme_PropertyGridFontFamily_Column.WrappingWayVertex = styles_FontFamilyVertex;
            StateColumn theme_PropertyGridBackgroundColor_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_PropertyGridBackgroundColor);
            theme_PropertyGridBackgroundColor_Column.WrappingWayVertex = color_ColorVertex;
            StateColumn theme_PropertyGridDefaultForegroundColor_Column = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_PropertyGridDefaultForegroundColor);
            theme_PropertyGridDefaultForegroundColor_Column.WrappingWayVertex = color_ColorVertex;
            StateColumn theme_PropertyGridDefaultFontStyle = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.Theme_PropertyGridDefaultFontStyle);
            theme_PropertyGridDefaultFontStyle.WrappingWayVertex = styles_FontStyleVertex;
        }

        private void ConditionalDisplaying__KindView()
        {
            // Attaches a Kind view to the conditional displaying kind vertex. No columns are set
            // on it here, and the vertex view below wraps its parent column to this vertex.
            View kindView = conditionalDisplaying_KindVertex.InsertView(ruleSet.Global.Kind.Kind);
        }

        private void ConditionalDisplaying__ConditionalNodeIconView()
        {
            // Condition and description are plain columns. The icon column wraps the application
            // icon vertex and is filtered on IsApplicationIcon, so icons that are not application
            // icons are not offered.
            TreeView treeView = (TreeView)conditionalDisplaying_ConditionalNodeIconVertex.InsertView(ruleSet.Global.Kind.ConditionalNodeIcon);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            PropertyColumn conditionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeIcon_Condition);
            StateColumn iconColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeIcon_Icon);
            PropertyColumn descriptionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeIcon_Description);
            iconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
            iconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";
        }

        private void ConditionalDisplaying__ConditionalNodeLabelStyleView()
        {
            // Condition is a plain column. Foreground color wraps the color vertex and font style
            // wraps the font-style vertex, matching the choices made in the text style view.
            TreeView treeView = (TreeView)conditionalDisplaying_ConditionalNodeLabelStyleVertex.InsertView(ruleSet.Global.Kind.ConditionalNodeLabelStyle);
            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            PropertyColumn conditionColumn = treeView.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeLabelStyle_Condition);
            StateColumn foregroundColorColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeLabelStyle_ForegroundColor);
            foregroundColorColumn.WrappingWayVertex = color_ColorVertex;
            StateColumn fontStyleColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeLabelStyle_FontStyle);
            fontStyleColumn.WrappingWayVertex = styles_FontStyleVertex;
        }

        private void ConditionalDisplaying__VertexView()
        {
            // The parent node column wraps the kind vertex, so each vertex is placed under a kind.
            // The referenced way vertex column wraps this view's own vertex, and its filter keeps
            // candidates whose Kind.GetBaseKind equals the source's. For example, a source whose
            // base kind is B only sees way vertices whose base kind is also B.
            TreeView treeView = (TreeView)conditionalDisplaying_Vertex.InsertView(ruleSet.Global.Kind.Vertex);
            TreeParentNodeColumn treeParentNodeColumn = treeView.InsertTreeParentNodeColumn();
            treeParentNodeColumn.WrappingWayVertex = conditionalDisplaying_KindVertex;

            TreeKeyColumn treeKeyColumn = treeView.InsertTreeKeyColumn();
            StateColumn referencedWayVertexColumn = (StateColumn)treeView.InsertPropertyColumn(ruleSet.Global.Property.GuiVertex_ReferencedWayVertex);
            referencedWayVertexColumn.WrappingWayVertex = conditionalDisplaying_Vertex;
            referencedWayVertexColumn.FilteringCondition = "sourceGuiVertex.Kind.GetBaseKind == candidateWayVertex.Kind.GetBaseKind";
        }

        private void ConditionalDisplaying__EdgeView()
        {
            // The link view is keyed by the edge's two ends. The previous-vertex column uses the
            // same (application and not rule set) or root filter as the sorting Kind edge. The
            // next-vertex column has no filter, so any vertex under the wrapped vertex can be the
            // target. Rank, version and the two hidden flags follow as plain columns.
            LinkView linkView = (LinkView)conditionalDisplaying_EdgeVertex.InsertView(ruleSet.Global.Kind.Edge);
            KeyParentNodeColumn keyParentNodeColumn1 = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.Edge_PreviousVertex);
            keyParentNodeColumn1.WrappingWayVertex = conditionalDisplaying_Vertex;
            keyParentNodeColumn1.FilteringCondition = "candidateVertex.Kind.IsApplicationKind && !candidateVertex.Kind.IsRuleSetKind || candidateVertex.Kind.IsRoot";

            KeyParentNodeColumn keyParentNodeColumn2 = linkView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.Edge_NextVertex);
            keyParentNodeColumn2.WrappingWayVertex = conditionalDisplaying_Vertex;

            PropertyColumn rankColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Rank);
            PropertyColumn versionColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_Version);
            PropertyColumn isNextVertexHiddenColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_IsNextVertexHidden);
            PropertyColumn areAllTheNextVerticesHiddenColumn = linkView.InsertPropertyColumn(ruleSet.Global.Property.Edge_AreAllTheNextVerticesHidden);
        }

        private void ConditionalDisplaying__TypedEdgeView()
        {
            // One OnlyView carries ForwardEdge, LinkEdge and StateEdge properties together. The
            // grouping icon is limited to application icons, as in the conditional icon view. The
            // key kind column wraps the key kind vertex and the state column wraps the property
            // vertex.
            OnlyView typedEdgeView = (OnlyView)conditionalDisplaying_TypedEdgeVertex.InsertView(ruleSet.Global.Kind.TypedEdge);
            PropertyColumn alternativeGroupingNodeLabelColumn = typedEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel);
            StateColumn alternativeGroupingNodeIconColumn = (StateColumn)typedEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon);
            alternativeGroupingNodeIconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
            alternativeGroupingNodeIconColumn.FilteringCondition = "candidateIcon.IsApplicationIcon";

            PropertyColumn filteringConditionColumn = typedEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_FilteringCondition);
            PropertyColumn allowInsertColumn = typedEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowInsert);
            PropertyColumn allowDeleteColumn = typedEdgeView.InsertPropertyColumn(ruleSet.Global.Property.ForwardEdge_AllowDelete);

            StateColumn keyKindColumn = (StateColumn)typedEdgeView.InsertPropertyColumn(ruleSet.Global.Property.LinkEdge_KeyKind);
            keyKindColumn.WrappingWayVertex = baseKinds_KeyKindVertex;

            StateColumn stateColumn = (StateColumn)typedEdgeView.InsertPropertyColumn(ruleSet.Global.Property.StateEdge_State);
            stateColumn.WrappingWayVertex = properties_PropertyVertex;
        }

        private void ConditionalDisplaying____ViewView()
        {
            // The label expression "sourceView.WayVertex.Path" names each view node after its way
            // vertex path, so a view on vertex P.Kind.WayVertex shows that path. Two key parent
            // columns key each view by its kind and its way vertex. The alternative node icon
            // wraps application icons without the IsApplicationIcon filter used in the other icon
            // columns.
            LinkView viewView = (LinkView)conditionalDisplaying_ViewVertex.InsertView(ruleSet.Global.Kind.View);
            viewView.AlternativeNodeLabel = "sourceView.WayVertex.Path";
            KeyParentNodeColumn kindParentNodeColumn = viewView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.View_Kind);
            KeyParentNodeColumn wayVertexParentNodeColumn = viewView.InsertKeyParentNodeColumn(ruleSet.Global.KeyKind.View_WayVertex);

            PropertyColumn createDefaultColumns = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_CreateDefaultColumns);
            PropertyColumn removeAllExistingColumns = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_RemoveAllExistingColumns);
            PropertyColumn name = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeName);
            PropertyColumn header = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeHeader);
            StateColumn alternativeNodeIcon = (StateColumn)viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeIcon);
            alternativeNodeIcon.WrappingWayVertex = icons_ApplicationIconVertex;
            PropertyColumn alternativeNodeLabel = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeLabel);
            PropertyColumn alternativeNodeTooltip = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeNodeTooltip);
            PropertyColumn alternativeDescription = viewView.InsertPropertyColumn(ruleSet.Global.Property.View_AlternativeDescription);
        }
    }
}
