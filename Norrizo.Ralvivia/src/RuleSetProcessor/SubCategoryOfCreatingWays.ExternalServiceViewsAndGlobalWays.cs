/*
 * Builds part of a rule set's navigation structure in two groups. The first group attaches views
 * and columns to external-service way vertices: external functions, SQL arguments, and SQL
 * non-query and reader functions. These methods read vertex fields such as
 * externalServices_ExternalFunctionVertex, properties_KindVertex and properties_PropertyVertex,
 * which must already hold vertices. The second group is AppliArchitect_GlobalWays, which creates
 * the displaying and conditional-displaying way vertices in a fixed order. Each new vertex's path
 * is its parent's path plus a suffix, and it is stored in a field that later steps read, so a step
 * fails or links wrongly if it runs before its parent's step.
 */
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    partial class SubCategoryOfCreatingWays
    {
        //#########################################################################ExternalServicesView###################################################################################
     

        void ExternalServices____ExternalFunctionView()
        {
            // InsertView returns a general view, and the cast to TreeView throws
            // InvalidCastException if this kind yields another view type. The local is reused for
            // the SqlFunction, SqlScript and SqlProcedure views, so each view's columns must be
            // inserted before the next reassignment.
            TreeView view_ExternalServices_ExternalFunctionView_TreeKindColumn = (TreeView)externalServices_ExternalFunctionVertex.InsertView(this.ruleSet.Global.Kind.ExternalFunction);
            // The parent of each external-function node is picked through the external-service
            // vertex. The column is hidden, so the parent link is kept but not shown as a column.
            TreeParentNodeColumn view_ExternalServices_ExternalFunctionView_TreeParentNodeColumn_SqlArgumentColumn = view_ExternalServices_ExternalFunctionView_TreeKindColumn.InsertTreeParentNodeColumn();
            view_ExternalServices_ExternalFunctionView_TreeParentNodeColumn_SqlArgumentColumn.WrappingWayVertex = this.externalServices_ExternalServiceVertex;
            view_ExternalServices_ExternalFunctionView_TreeParentNodeColumn_SqlArgumentColumn.Column.Displayed = false;

            TreeKeyColumn externalFunctions_ExternalFunctionView_KeyColumn = view_ExternalServices_ExternalFunctionView_TreeKindColumn.InsertTreeKeyColumn();//key column displays the key values of the kind


            // SqlFunction TreeView
            view_ExternalServices_ExternalFunctionView_TreeKindColumn = (TreeView)externalServices_ExternalFunctionVertex.InsertView(this.ruleSet.Global.Kind.SqlFunction);




            // Inserts the SourceKind column on the SqlFunction view. Its choices come through the
            // kind vertex, and AlwaysFill sets how the combo box is filled.
            StateColumn states_ExternalServices_ExternalFunctionView_FieldColumn_ExternalFunction_SourceKind = (StateColumn)view_ExternalServices_ExternalFunctionView_TreeKindColumn.InsertPropertyColumn(this.ruleSet.Global.Property.SqlFunction_SourceKind);
            states_ExternalServices_ExternalFunctionView_FieldColumn_ExternalFunction_SourceKind.WrappingWayVertex = properties_KindVertex;
            states_ExternalServices_ExternalFunctionView_FieldColumn_ExternalFunction_SourceKind.ComboBoxBehavior = this.ruleSet.Global.ComboBoxBehavior.AlwaysFill;




            // SqlScript TreeView
            view_ExternalServices_ExternalFunctionView_TreeKindColumn = (TreeView)externalServices_ExternalFunctionVertex.InsertView(this.ruleSet.Global.Kind.SqlScript);
            // Adds the SqlScript Formula property as a plain field column, with no wrapping vertex
            // or combo box settings.
            FieldColumn column_ExternalServices_ExternalFunctionView_FieldColumn_SqlScript_Formula = (FieldColumn)view_ExternalServices_ExternalFunctionView_TreeKindColumn.InsertPropertyColumn(this.ruleSet.Global.Property.SqlScript_Formula);



            // SqlProcedure TreeView
            view_ExternalServices_ExternalFunctionView_TreeKindColumn = (TreeView)externalServices_ExternalFunctionVertex.InsertView(this.ruleSet.Global.Kind.SqlProcedure);
            // Adds the stored-procedure name as a plain field column on the SqlProcedure view,
            // which is the last view built on this vertex.
            FieldColumn column_ExternalServices_ExternalFunctionView_FieldColumn_SqlProcedure_StoredProcedureName = (FieldColumn)view_ExternalServices_ExternalFunctionView_TreeKindColumn.InsertPropertyColumn(this.ruleSet.Global.Property.SqlProcedure_StoredProcedureName);

        }

        /// <summary>
        /// Gives SQL argument nodes a tree view whose parents come from the external-function
        /// vertex. Because of that link, the argument view relies on the vertex that
        /// ExternalServices____ExternalFunctionView fills.
        /// </summary>
        void ExternalServices_____SqlArgumentView()
        {

            TreeView view_ExternalServices_SqlArguemntView_TreeKindColumn = (TreeView)externalServices_SqlArgumentVertex.InsertView(this.ruleSet.Global.Kind.SqlArgument);

            // The hidden parent column wraps externalServices_ExternalFunctionVertex, so a parent
            // is chosen from any node reachable there, not only from SqlProcedure views.
            TreeParentNodeColumn view_ExternalServices_SqlArguemntView_TreeParentNodeColumn_ExternalFunctionColumn = view_ExternalServices_SqlArguemntView_TreeKindColumn.InsertTreeParentNodeColumn();//SqlProcedure is the parent
            view_ExternalServices_SqlArguemntView_TreeParentNodeColumn_ExternalFunctionColumn.WrappingWayVertex = this.externalServices_ExternalFunctionVertex;
            view_ExternalServices_SqlArguemntView_TreeParentNodeColumn_ExternalFunctionColumn.Column.Displayed = false;

            TreeKeyColumn column_ExternalServices_SqlArguemntView_KeyColumnSqlFunction = view_ExternalServices_SqlArguemntView_TreeKindColumn.InsertTreeKeyColumn();//key column displays the key values of the kind


            // The argument's Property is picked from the property vertex, and SelectableNodes
            // limits the candidates below.
            StateColumn column_ExternalServices_SqlArguemntView_StateColumnProperty = (StateColumn)view_ExternalServices_SqlArguemntView_TreeKindColumn.InsertPropertyColumn(this.ruleSet.Global.Property.SqlArgument_Property);
            column_ExternalServices_SqlArguemntView_StateColumnProperty.WrappingWayVertex = properties_PropertyVertex;
            column_ExternalServices_SqlArguemntView_StateColumnProperty.ComboBoxBehavior = this.ruleSet.Global.ComboBoxBehavior.AlwaysFill;
            // The expression goes from the argument to its SqlProcedure's SourceKind, takes all of
            // that kind's properties, and keeps two groups. The first is fields that are not rank
            // fields, and the second is DataTypeGetter properties. As written, the DataTypeGetter
            // test stands outside the && pair, so a rank field passes only if it is also a
            // DataTypeGetter.
            column_ExternalServices_SqlArguemntView_StateColumnProperty.SelectableNodes =  "sourceSqlArgument.SqlProcedure.SourceKind.GetAllProperties.Filter(currentProperty is Field && !(currentProperty is RankField) || currentProperty is DataTypeGetter)";
         
            // Stores the SQL parameter name as free text beside the chosen property.
            FieldColumn column_ExternalServices_SqlArguemntView_FieldColumn_SqlFunction_SqlParameterName = (FieldColumn)view_ExternalServices_SqlArguemntView_TreeKindColumn.InsertPropertyColumn(this.ruleSet.Global.Property.SqlArgument_SqlParameterName);

        }


        /// <summary>
        /// Builds a heap view for SqlFunctionNonQuery nodes. A hidden contributor column records
        /// which SQL function produced each node, and a target int-field column depends on that
        /// contributor.
        /// </summary>
        void ExternalServices_____SqlFunctionNonQueryView()
        {


            // The cast to HeapView needs this kind to produce a heap view; otherwise it throws
            // InvalidCastException.
            HeapView view_ExternalServices_SqlFunctionNonQueryView_HeapKindColumn = (HeapView)externalServices_SqlFunctionNonQueryVertex.InsertView(this.ruleSet.Global.Kind.SqlFunctionNonQuery);
            // The same kind is held as a BaseHeapKind so that its ContributionLink method can be
            // called below.
            BaseHeapKind heapKind_ExternalServices_SqlFunctionNonQueryView_LinkedKind_SqlFunctionNonQueryLinkColumn = ruleSet.Global.Kind.SqlFunctionNonQuery;

            // The contributor column is hidden, and both contribution links below are registered
            // on it.
            ContributorNodeColumn heapView_ExternalServices_SqlFunctionNonQueryView_ExternalServicesLinkColumn = view_ExternalServices_SqlFunctionNonQueryView_HeapKindColumn.InsertContributorNodeColumn();
            heapView_ExternalServices_SqlFunctionNonQueryView_ExternalServicesLinkColumn.Column.Displayed = false;


            // Links non-query nodes to SqlScriptNonQuery sources. The contributor entry selects
            // its contributor through the external-function vertex.
            ContributionLink contribution_ExternalServices_SqlFunctionNonQueryView_SqlScriptNonQuery_Link_SqlFunctionNonQueryLinkColumn = heapKind_ExternalServices_SqlFunctionNonQueryView_LinkedKind_SqlFunctionNonQueryLinkColumn.ContributionLink(ruleSet.Global.Kind.SqlScriptNonQuery.DsetaClass);
            ContributorNodeColumnContributor oExternalServicesLinkColumnContributor_2 = heapView_ExternalServices_SqlFunctionNonQueryView_ExternalServicesLinkColumn.InsertContributorNodeColumnContributor(contribution_ExternalServices_SqlFunctionNonQueryView_SqlScriptNonQuery_Link_SqlFunctionNonQueryLinkColumn, externalServices_ExternalFunctionVertex);


            // The local is reused for the SqlProcedureNonQuery link, so the single contributor
            // column ends with two entries, one for script sources and one for procedure sources.
            contribution_ExternalServices_SqlFunctionNonQueryView_SqlScriptNonQuery_Link_SqlFunctionNonQueryLinkColumn = heapKind_ExternalServices_SqlFunctionNonQueryView_LinkedKind_SqlFunctionNonQueryLinkColumn.ContributionLink(ruleSet.Global.Kind.SqlProcedureNonQuery.DsetaClass);
            ContributorNodeColumnContributor oExternalServicesLinkColumnContributor_3 = heapView_ExternalServices_SqlFunctionNonQueryView_ExternalServicesLinkColumn.InsertContributorNodeColumnContributor(contribution_ExternalServices_SqlFunctionNonQueryView_SqlScriptNonQuery_Link_SqlFunctionNonQueryLinkColumn, externalServices_ExternalFunctionVertex);
           
        







            // The target int field is chosen from the property vertex.
            StateColumn states_ExternalServices_SqlFunctionNonQueryView_StateColumn_SqlFunctionNonQuery_IntField = (StateColumn)view_ExternalServices_SqlFunctionNonQueryView_HeapKindColumn.InsertPropertyColumn(this.ruleSet.Global.Property.SqlFunctionNonQuery_TargetIntField);
            states_ExternalServices_SqlFunctionNonQueryView_StateColumn_SqlFunctionNonQuery_IntField.WrappingWayVertex = properties_PropertyVertex;
            // The expression casts the node's Contributor to SqlFunction and offers only the
            // IntField properties of that function's SourceKind. It depends on the contributors
            // registered above being SQL functions. For example, a source kind with one IntField
            // and two text fields offers one choice.
            states_ExternalServices_SqlFunctionNonQueryView_StateColumn_SqlFunctionNonQuery_IntField.SelectableNodes = "(IntFields)((SqlFunction)sourceSqlFunctionNonQuery.Contributor).SourceKind.GetAllProperties.Filter(currentProperty is IntField)";
            states_ExternalServices_SqlFunctionNonQueryView_StateColumn_SqlFunctionNonQuery_IntField.ComboBoxBehavior = this.ruleSet.Global.ComboBoxBehavior.AlwaysFill;

        }

        /// <summary>
        /// Mirrors the non-query view for SqlFunctionReader nodes, with script-reader and
        /// procedure-reader contributors and a target tree-kind column in place of an int field.
        /// </summary>
        void ExternalServices_____SqlFunctionReaderView()
        {


            HeapView view_ExternalServices_SqlFunctionReaderView_HeapKindColumn = (HeapView)externalServices_SqlFunctionReaderVertex.InsertView(this.ruleSet.Global.Kind.SqlFunctionReader);
            BaseHeapKind heapKind_ExternalServices_SqlFunctionReaderView_LinkedKind_SqlFunctionReaderLinkColumn = ruleSet.Global.Kind.SqlFunctionReader;

            ContributorNodeColumn heapView_ExternalServices_SqlFunctionReaderView_ExternalServicesLinkColumn = view_ExternalServices_SqlFunctionReaderView_HeapKindColumn.InsertContributorNodeColumn();
            heapView_ExternalServices_SqlFunctionReaderView_ExternalServicesLinkColumn.Column.Displayed = false;


            // The first contributor entry covers SqlScriptReader sources, picked through the
            // external-function vertex.
            ContributionLink contribution_ExternalServices_SqlFunctionReaderView_SqlScriptReader_Link_SqlFunctionReaderLinkColumn = heapKind_ExternalServices_SqlFunctionReaderView_LinkedKind_SqlFunctionReaderLinkColumn.ContributionLink(ruleSet.Global.Kind.SqlScriptReader.DsetaClass);
            ContributorNodeColumnContributor oExternalServicesLinkColumnContributor_2 = heapView_ExternalServices_SqlFunctionReaderView_ExternalServicesLinkColumn.InsertContributorNodeColumnContributor(contribution_ExternalServices_SqlFunctionReaderView_SqlScriptReader_Link_SqlFunctionReaderLinkColumn, externalServices_ExternalFunctionVertex);


            // The local is reassigned for SqlProcedureReader, giving the hidden column a second
            // contributor entry.
            contribution_ExternalServices_SqlFunctionReaderView_SqlScriptReader_Link_SqlFunctionReaderLinkColumn = heapKind_ExternalServices_SqlFunctionReaderView_LinkedKind_SqlFunctionReaderLinkColumn.ContributionLink(ruleSet.Global.Kind.SqlProcedureReader.DsetaClass);
            ContributorNodeColumnContributor oExternalServicesLinkColumnContributor_3 = heapView_ExternalServices_SqlFunctionReaderView_ExternalServicesLinkColumn.InsertContributorNodeColumnContributor(contribution_ExternalServices_SqlFunctionReaderView_SqlScriptReader_Link_SqlFunctionReaderLinkColumn, externalServices_ExternalFunctionVertex);
           
           
        

         



            // The target tree kind is chosen from the kind vertex, not the property vertex,
            // because the value is a kind.
            StateColumn states_ExternalServices_SqlFunctionReaderView_StateColumn_SqlFunctionReader_KindTree = (StateColumn)view_ExternalServices_SqlFunctionReaderView_HeapKindColumn.InsertPropertyColumn(this.ruleSet.Global.Property.SqlFunctionReader_TargetTreeKind);
            states_ExternalServices_SqlFunctionReaderView_StateColumn_SqlFunctionReader_KindTree.WrappingWayVertex = properties_KindVertex;
            // A candidate passes when two tests hold. Its parent kind must share a common mode
            // kind with the contributing SqlFunction's SourceKind, and it must not be a
            // RankTreeKind. The "\n" only breaks the expression string across lines.
            states_ExternalServices_SqlFunctionReaderView_StateColumn_SqlFunctionReader_KindTree.FilteringCondition = "candidateTreeKind.ParentKind.HasCommonModeKindWith(((SqlFunction)sourceSqlFunctionReader.Contributor).SourceKind)\n&& !(candidateTreeKind is RankTreeKind)";
            states_ExternalServices_SqlFunctionReaderView_StateColumn_SqlFunctionReader_KindTree.ComboBoxBehavior = this.ruleSet.Global.ComboBoxBehavior.AlwaysFill;
        }




        //External Services END
        //#############################################################################Displayings Start##############################################################################################################
        //#########################################################################################SubCategory#########################################################################################################

        /*  Creates all ways (described by a mode AppliArchitect and a SourceKind AppliArchitect) that have Displaying info as destination vertex. 
         * These Displaying ways are specified in according SubCategory.*/
        public void AppliArchitect_GlobalWays()
        {


            // Runs first because every Icons, Colors and Styles step hangs its vertex or path on
            // icons_SubCategory.
            Icons_SubCategory();

            Icons__ApplicationIcon();
            Icons__DefaultIcon();
            // The two filtering steps come after the icon steps because they build their paths
            // from icons_ApplicationIconVertex and icons_DefaultIconVertex.
            Icons___ApplicationIconFilterings();
            Icons___DefaultIconFilterings();
            Icons__IconFilter();

            Icon__IconSize();

            Colors__Color();

            Styles__TextAlignment();

            Styles__FontStyle();

            Styles__FontFamily();

         
            Styles__TextStyle();


            Styles__ImageLayout();

            // The config category must exist before Styles__Theme, which attaches the Theme way
            // under styles_ConfigVertex.
            Styles_Config();
            Styles__Theme();

            // The conditional-displaying sub-category and its config category come before the Kind
            // vertex, which hangs under that config category. The NodeIcon and NodeLabelStyle ways
            // in turn hang under the Kind vertex.
            ConditionalDisplaying_SubCategory();
            ConditionalDisplaying__Kind();


            ConditionalDisplaying__ConditionalNodeIcon();

            ConditionalDisplaying__ConditionalNodeLabelStyle();

        }

      
        void Icons_SubCategory()
        {

            // Creates the displaying sub-category at path AppliArchitect.Root_J with the label "J)
            // Displaying", and stores it for all later displaying steps.
            icons_SubCategory = tools.CreateSubCategory("AppliArchitect.Root_J", "J) Displaying", "K", this.ruleSet.Global.Icon.ImageField);
            // The tooltip is wrapped in escaped quotes, so it reaches the view as a quoted string
            // literal rather than a bare expression.
            icons_SubCategory.View(icons_SubCategory.Kind).AlternativeNodeTooltip = "\"Displayings including Icons,Colors,TextAlignments,FontStyles,TextStyles,Themes etc.\"";

         
        }
        void Icons__IconFilter()
        {
            // The path is the sub-category path plus ".IconFilter". For example, a sub-category at
            // path P gives P.IconFilter.
            icons_IconFilterVertex = this.ruleSet.Global.Kind.IconFilter.InsertWayVertex(this.icons_SubCategory.Path + ".IconFilter");

            // Links the filter vertex back to the sub-category with an empty second argument.
            // Hiding the next vertex keeps it as a way target without listing it as a visible
            // node.
            Edge edge_AppliArchitect_IconFilter_Icon_Filtering_AppliArchitect_Edge = icons_IconFilterVertex.InsertPreviousEdge(this.icons_SubCategory, "");
            edge_AppliArchitect_IconFilter_Icon_Filtering_AppliArchitect_Edge.IsNextVertexHidden = true;
        }
        void Icons__ApplicationIcon()
        {
            // The application-icon and default-icon vertices share the Icon kind, and the
            // different path suffixes keep them apart.
            icons_ApplicationIconVertex = this.ruleSet.Global.Kind.Icon.InsertWayVertex(this.icons_SubCategory.Path + ".ApplicationIcon");
            // Only icons whose IsApplicationIcon is true appear here, grouped under an
            // "Application Icons" node with the generic icon image.
            Edge edge_AppliArchitect_Icon = icons_ApplicationIconVertex.InsertPreviousEdge(this.icons_SubCategory, "");
            ((ForwardEdge)edge_AppliArchitect_Icon.TypedEdge).FilteringCondition = "candidateIcon.IsApplicationIcon";
            ((ForwardEdge)edge_AppliArchitect_Icon.TypedEdge).AlternativeGroupingNodeLabel = "\"Application Icons\"";
            ((ForwardEdge)edge_AppliArchitect_Icon.TypedEdge).AlternativeGroupingNodeIcon = this.ruleSet.Global.Icon.Icon;

        }

        /// <summary>
        /// The default-icon edge admits icons that are neither application icons nor rule-set
        /// icons. An application icon therefore shows only under ApplicationIcon, and a rule-set
        /// icon that is not an application icon shows under neither. Insert and delete are both
        /// turned off here.
        /// </summary>
        void Icons__DefaultIcon()
        {
            icons_DefaultIconVertex = this.ruleSet.Global.Kind.Icon.InsertWayVertex(this.icons_SubCategory.Path + ".DefaultIcon");
            Edge edge_AppliArchitect_Icon = icons_DefaultIconVertex.InsertPreviousEdge(this.icons_SubCategory, "");
            ((ForwardEdge)edge_AppliArchitect_Icon.TypedEdge).FilteringCondition = "!candidateIcon.IsApplicationIcon && !candidateIcon.IsRuleSetIcon";
            ((ForwardEdge)edge_AppliArchitect_Icon.TypedEdge).AlternativeGroupingNodeLabel = "\"Default Icons\"";
            ((ForwardEdge)edge_AppliArchitect_Icon.TypedEdge).AlternativeGroupingNodeIcon = this.ruleSet.Global.Icon.Icon;
            ((ForwardEdge)edge_AppliArchitect_Icon.TypedEdge).AllowDelete = false;
            ((ForwardEdge)edge_AppliArchitect_Icon.TypedEdge).AllowInsert = false;
        }


        /// <summary>
        /// The path builds on the application-icon vertex path. With sub-category path P it becomes
        /// P.ApplicationIcon.IconFiltering, distinct from P.DefaultIcon.IconFiltering, so the two
        /// IconFiltering vertices do not collide.
        /// </summary>
        void Icons___ApplicationIconFilterings()
        {
            icons_ApplicationIconFilteringVertex = this.ruleSet.Global.Kind.IconFiltering.InsertWayVertex(this.icons_ApplicationIconVertex.Path + ".IconFiltering");
            // The edge starts at the application-icon vertex, so it needs Icons__ApplicationIcon
            // to have run, and the filtering vertex is hidden.
            Edge edge_AppliArchitect_IconFiltering_Icon_Filtering_AppliArchitect_Edge = icons_ApplicationIconFilteringVertex.InsertPreviousEdge(this.icons_ApplicationIconVertex, "");
            edge_AppliArchitect_IconFiltering_Icon_Filtering_AppliArchitect_Edge.IsNextVertexHidden = true;
        }
        void Icons___DefaultIconFilterings()
        {
            // Same pattern for default icons; icons_DefaultIconVertex must already be set.
            icons_DefaultIconFilteringVertex = this.ruleSet.Global.Kind.IconFiltering.InsertWayVertex(this.icons_DefaultIconVertex.Path + ".IconFiltering");

            Edge edge_AppliArchitect_IconFiltering_Icon_Filtering_AppliArchitect_Edge = icons_DefaultIconFilteringVertex.InsertPreviousEdge(this.icons_DefaultIconVertex, "");
            edge_AppliArchitect_IconFiltering_Icon_Filtering_AppliArchitect_Edge.IsNextVertexHidden = true;
        }

        /// <summary>
        /// IconSize entries get their own grouping icon, and the user can neither insert nor delete
        /// them.
        /// </summary>
        void Icon__IconSize()
        {
            icons_IconSizeVertex = this.ruleSet.Global.Kind.IconSize.InsertWayVertex(this.icons_SubCategory.Path + ".IconSize");
            Edge edge_AppliArchitect_IconSize = icons_IconSizeVertex.InsertPreviousEdge(this.icons_SubCategory, "");
            ((ForwardEdge)edge_AppliArchitect_IconSize.TypedEdge).AlternativeGroupingNodeIcon = this.ruleSet.Global.Icon.IconSize;

            ((ForwardEdge)edge_AppliArchitect_IconSize.TypedEdge).AllowDelete = false;
            ((ForwardEdge)edge_AppliArchitect_IconSize.TypedEdge).AllowInsert = false;
        }

        void Colors__Color()
        {

            // CreateWay builds the vertex and its edge from the sub-category in one call, so no
            // separate InsertPreviousEdge is needed.
            color_ColorVertex = tools.CreateWay(this.icons_SubCategory, this.ruleSet.Global.Kind.Color, icons_SubCategory.Path + ".Color");
            // Reaches the typed edge through the Edge of GetEdge's result and turns off insert and
            // delete, so colors are fixed entries.
            Edge edge_AppliArchitect_Color = tools.GetEdge(color_ColorVertex).Edge;

            ((ForwardEdge)edge_AppliArchitect_Color.TypedEdge).AllowDelete = false;
            ((ForwardEdge)edge_AppliArchitect_Color.TypedEdge).AllowInsert = false;
        }

        void Styles__TextAlignment()
        {
            // Text alignments are fixed entries: the edge is fetched and cast to ForwardEdge once
            // per setting, turning off insert and delete.
            styles_TextAlignmentVertex = tools.CreateWay(this.icons_SubCategory, this.ruleSet.Global.Kind.TextAlignment, icons_SubCategory.Path + ".TextAlignment");
            ((ForwardEdge)tools.GetEdge(styles_TextAlignmentVertex)).AllowInsert = false;
            ((ForwardEdge)tools.GetEdge(styles_TextAlignmentVertex)).AllowDelete = false;
        }


        void Styles__FontStyle()
        {

            // Font styles follow the same fixed-entry pattern as text alignments.
            styles_FontStyleVertex = tools.CreateWay(this.icons_SubCategory, this.ruleSet.Global.Kind.FontStyle, icons_SubCategory.Path + ".FontStyle");
            ((ForwardEdge)tools.GetEdge(styles_FontStyleVertex)).AllowInsert = false;
            ((ForwardEdge)tools.GetEdge(styles_FontStyleVertex)).AllowDelete = false;
        }

        void Styles__FontFamily()
        {
            // Font families follow the same fixed-entry pattern.
            styles_FontFamilyVertex = tools.CreateWay(this.icons_SubCategory, this.ruleSet.Global.Kind.FontFamily, icons_SubCategory.Path + ".FontFamily");
            ((ForwardEdge)tools.GetEdge(styles_FontFamilyVertex)).AllowInsert = false;
            ((ForwardEdge)tools.GetEdge(styles_FontFamilyVertex)).AllowDelete = false;

        }


        void Styles__TextStyle()
        {

            // Text styles keep the edge defaults CreateWay gives, with no insert or delete limits
            // set here.
            styles_TextStyleVertex = tools.CreateWay(this.icons_SubCategory, this.ruleSet.Global.Kind.TextStyle, icons_SubCategory.Path + ".TextStyle");



        }
        void Styles__ImageLayout()
        {
            // Image layouts keep their entries, but the next vertex on the edge is hidden.
            styles_ImageLayoutVertex = tools.CreateWay(this.icons_SubCategory, this.ruleSet.Global.Kind.ImageLayout, icons_SubCategory.Path + ".ImageLayout");
            ((ForwardEdge)tools.GetEdge(styles_ImageLayoutVertex)).Edge.IsNextVertexHidden = true;
        }

        void Styles_Config()
        {

            // Creates a config category under the displaying sub-category. Styles__Theme attaches
            // to it, so it must run first.
            styles_ConfigVertex = tools.CreateConfigCategory(icons_SubCategory);

        }
        void Styles__Theme()
        {

            // The edge starts at the config vertex, but the path is built from
            // icons_SubCategory.Path, giving P.Theme for sub-category path P.
            styles_ThemeVertex = tools.CreateWay(this.styles_ConfigVertex, this.ruleSet.Global.Kind.Theme, icons_SubCategory.Path + ".Theme");
            // Fetches the edge just created from the config vertex to give themes their own
            // grouping icon.
            Edge edge_AppliArchitect_Root_AppliArchitect_Styles_Theme = styles_ThemeVertex.PreviousEdge(this.styles_ConfigVertex);
            ((ForwardEdge)edge_AppliArchitect_Root_AppliArchitect_Styles_Theme.TypedEdge).AlternativeGroupingNodeIcon = this.ruleSet.Global.Icon.Theme;
        }

        //#########################################################################ConditionalDisplaying##########################################################################################
        //#########################################################################SubCategory#################################################################################
        void ConditionalDisplaying_SubCategory()
        {

            // Creates the second sub-category at AppliArchitect.Root_K with its own icon, and a
            // quoted tooltip like the displaying one.
            conditionalDisplaying_SubCategoryVertex = tools.CreateSubCategory("AppliArchitect.Root_K", "K) Conditional Displaying", "K", this.ruleSet.Global.Icon.ConditionalDisplaying);
            conditionalDisplaying_SubCategoryVertex.View(conditionalDisplaying_SubCategoryVertex.Kind).AlternativeNodeTooltip = "\"Conditional Displayings Including ConditionalNodeIcon and ConditionalNodeLabelStyle for Kinds and the diffrent Views of a Kind.\"";
            // The config category is stored so that the Kind way can start from it.
            conditionalDisplaying_ConfigCategory = tools.CreateConfigCategory(this.conditionalDisplaying_SubCategoryVertex);
        }


        void ConditionalDisplaying__Kind()
        {

            // The Kind vertex's path comes from the sub-category path, while its edge below starts
            // at the config category.
            conditionalDisplaying_KindVertex = ruleSet.Global.Kind.Kind.InsertWayVertex(conditionalDisplaying_SubCategoryVertex.Path + ".Kind");

            // A kind passes if it is an application kind and not a rule-set kind, or if it is the
            // root. For example, the root passes even when IsApplicationKind is false. Insert and
            // delete are both turned off on this edge.
            Edge edge_ConditionalDisplaying_Way = conditionalDisplaying_KindVertex.InsertPreviousEdge(this.conditionalDisplaying_ConfigCategory, "");
            ((ForwardEdge)edge_ConditionalDisplaying_Way.TypedEdge).FilteringCondition = "candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind || candidateKind.IsRoot";
            ((ForwardEdge)(conditionalDisplaying_KindVertex.PreviousEdge(conditionalDisplaying_ConfigCategory).TypedEdge)).AllowInsert = false;


            ((ForwardEdge)edge_ConditionalDisplaying_Way.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge_ConditionalDisplaying_Way.TypedEdge).AllowDelete = false;
        }
        void ConditionalDisplaying__ConditionalNodeIcon()
        {
            // NodeIcon hangs under the Kind vertex, which must already be set, and insert is set
            // to allowed on its edge.
            conditionalDisplaying_ConditionalNodeIconVertex = tools.CreateWay(this.conditionalDisplaying_KindVertex, this.ruleSet.Global.Kind.ConditionalNodeIcon, this.conditionalDisplaying_KindVertex.Path + ".NodeIcon");

            ((ForwardEdge)(conditionalDisplaying_ConditionalNodeIconVertex.PreviousEdge(conditionalDisplaying_KindVertex).TypedEdge)).AllowInsert = true;

        }
        void ConditionalDisplaying__ConditionalNodeLabelStyle()
        {
            // NodeLabelStyle also hangs under the Kind vertex and keeps CreateWay's edge defaults.
            conditionalDisplaying_ConditionalNodeLabelStyleVertex = tools.CreateWay(this.conditionalDisplaying_KindVertex, this.ruleSet.Global.Kind.ConditionalNodeLabelStyle, this.conditionalDisplaying_KindVertex.Path + ".NodeLabelStyle");

        }
        /// <summary>
        /// Adds a Vertex way under the conditional-displaying Kind vertex. The Edge and View steps
        /// read conditionalDisplaying_Vertex, so this step must run before them.
        /// </summary>
        void ConditionalDisplaying__Vertex()
        {
            // The filter drops vertices whose StartingPointKind is Kind.AppliArchitect. The edge
            // hides its next vertex and allows no insert or delete.
            conditionalDisplaying_Vertex = ruleSet.Global.Kind.Vertex.InsertWayVertex(conditionalDisplaying_KindVertex.Path + ".Vertex");
            Edge edge = conditionalDisplaying_Vertex.InsertPreviousEdge(this.conditionalDisplaying_KindVertex, "");
            ((ForwardEdge)edge.TypedEdge).FilteringCondition = "candidateVertex.StartingPointKind != Kind.AppliArchitect";
            edge.IsNextVertexHidden = true;
            ((ForwardEdge)edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge.TypedEdge).AllowDelete = false;
        }


        /// <summary>
        /// Needs conditionalDisplaying_Vertex to be set. The cast to LinkEdge sets the key kind to
        /// Edge_NextVertex, which the cast throws on if CreateWay built another edge type.
        /// </summary>
        void ConditionalDisplaying__Edge()
        {
            conditionalDisplaying_EdgeVertex = tools.CreateWay(this.conditionalDisplaying_Vertex, this.ruleSet.Global.Kind.Edge, this.conditionalDisplaying_Vertex.Path + ".Edge");
            ((LinkEdge)tools.GetEdge(conditionalDisplaying_EdgeVertex)).KeyKind = ruleSet.Global.KeyKind.Edge_NextVertex;
            // The same edge is then handled as a forward edge: it is hidden and locked against
            // insert and delete.
            Edge edge = conditionalDisplaying_EdgeVertex.PreviousEdge(this.conditionalDisplaying_Vertex);
            edge.IsNextVertexHidden = true;
            ((ForwardEdge)edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge.TypedEdge).AllowDelete = false;
        }

        /// <summary>
        /// Hangs TypedEdge under the Edge vertex, so ConditionalDisplaying__Edge must run first. It
        /// uses the same hidden, locked edge settings.
        /// </summary>
        void ConditionalDisplaying__TypedEdge()
        {
            conditionalDisplaying_TypedEdgeVertex = tools.CreateWay(this.conditionalDisplaying_EdgeVertex, this.ruleSet.Global.Kind.TypedEdge, conditionalDisplaying_EdgeVertex.Path + ".TypedEdge");
            Edge edge = conditionalDisplaying_TypedEdgeVertex.PreviousEdge(conditionalDisplaying_EdgeVertex);
            edge.IsNextVertexHidden = true;
            ((ForwardEdge)edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge.TypedEdge).AllowDelete = false;
        }
        /// <summary>
        /// Adds View under the conditional-displaying Vertex. The edge stays visible but allows no
        /// insert or delete, and the Column and view-level style steps build on this vertex.
        /// </summary>
        void ConditionalDisplaying____View()
        {
            conditionalDisplaying_ViewVertex = tools.CreateWay(this.conditionalDisplaying_Vertex, this.ruleSet.Global.Kind.View, conditionalDisplaying_Vertex.Path + ".View");

            Edge edge = conditionalDisplaying_ViewVertex.PreviousEdge(conditionalDisplaying_Vertex);
            ((ForwardEdge)edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge.TypedEdge).AllowDelete = false;

        }
        /// <summary>
        /// Column hangs under the View vertex with insert and delete turned off.
        /// ConditionalDisplaying______ColumnTextStyle builds its two ways on it.
        /// </summary>
        void ConditionalDisplaying_____Column()
        {
            conditionalDisplaying_ColumnVertex = tools.CreateWay(this.conditionalDisplaying_ViewVertex, this.ruleSet.Global.Kind.Column, conditionalDisplaying_ViewVertex.Path + ".Column");

            Edge edge = conditionalDisplaying_ColumnVertex.PreviousEdge(conditionalDisplaying_ViewVertex);
            ((ForwardEdge)edge.TypedEdge).AllowInsert = false;
            ((ForwardEdge)edge.TypedEdge).AllowDelete = false;


        }
        /// <summary>
        /// Adds view-level conditional node icons under the View vertex. The fetched edge is left
        /// with its defaults.
        /// </summary>
        void ConditionalDisplaying_____ViewConditonalNodeIcon()
        {
            conditionalDisplaying_ViewConditionalNodeIconVertex = tools.CreateWay(this.conditionalDisplaying_ViewVertex, this.ruleSet.Global.Kind.ViewConditionalNodeIcon, conditionalDisplaying_ViewVertex.Path + ".ViewConditionalNodeIcon");
            Edge edge = conditionalDisplaying_ViewConditionalNodeIconVertex.PreviousEdge(conditionalDisplaying_ViewVertex);
        }
        /// <summary>
        /// Adds view-level conditional label styles under the View vertex, also keeping edge
        /// defaults.
        /// </summary>
        void ConditionalDisplaying_____ViewConditonalNodeLabelStyle()
        {
            conditionalDisplaying_ViewConditionalNodeLabelStyleVertex = tools.CreateWay(this.conditionalDisplaying_ViewVertex, this.ruleSet.Global.Kind.ViewConditionalNodeLabelStyle, conditionalDisplaying_ViewVertex.Path + ".ViewConditionalNodeLabelStyle");
            Edge edge = conditionalDisplaying_ViewConditionalNodeLabelStyleVertex.PreviousEdge(conditionalDisplaying_ViewVertex);
        }
        /// <summary>
        /// Creates two sibling ways under the Column vertex, one for label text styles and one for
        /// content text styles, with distinct path suffixes.
        /// </summary>
        void ConditionalDisplaying______ColumnTextStyle()
        {
            conditionalDisplaying_LabelColumnTextStyle = tools.CreateWay(this.conditionalDisplaying_ColumnVertex, this.ruleSet.Global.Kind.LabelColumnTextStyle, conditionalDisplaying_ColumnVertex.Path + ".LabelColumnTextStyle");
            conditionalDisplaying_ContentColumnTextStyle = tools.CreateWay(this.conditionalDisplaying_ColumnVertex, this.ruleSet.Global.Kind.ContentColumnTextStyle, conditionalDisplaying_ColumnVertex.Path + ".ContentColumnTextStyle");

        }


    }
}
