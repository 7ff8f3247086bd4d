/*
 * Builds part of a rule-set graph. Each private method creates a vertex of a given kind, either
 * directly or through tools.CreateWay, under a dotted path taken from a parent's Path, links it to
 * that parent by a previous edge, and then sets flags on the edge such as filter text, grouping
 * labels, insert and delete permissions or key kinds. The created vertices live in fields of the
 * partial class, and later methods read those fields as parents, so the methods must run in
 * dependency order. Kind comes before Vertex, Vertex before its builders, edges and View, the
 * column ways before the shared Column vertex, and each way vertex before the GUI vertex that
 * points at it. AppliArchitect_SynthesisWays is the public entry and calls a fixed sequence of
 * Synthesis steps.
 */
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
  {
    /// <summary>
    /// Creates a GUI vertex that points at ways_KindVertex, so Ways__Kind must already have set
    /// that field. The vertex is placed under the contribution-link class vertex with the path
    /// suffix ".Kind" and is linked to it by an edge with an empty label.
    /// </summary>
    private void StartingOfWays_ContributionLinkDsetaClassKindGui()
    {
      startingOfWays_ContributionLinkDsetaClassKindGuiVertex = ruleSet.Global.Kind.Kind.InsertGuiVertex(startingOfWays_ContributionLinkDsetaClassVertex.Path + ".Kind", ways_KindVertex);
      Edge edge = startingOfWays_ContributionLinkDsetaClassKindGuiVertex.InsertPreviousEdge(startingOfWays_ContributionLinkDsetaClassVertex, "");
    }
    /// <summary>
    /// Creates the Kind way under the config category; the methods below hang Vertex and, through
    /// it, the builders, edges and views off the field set here.
    /// </summary>
    private void Ways__Kind()
    {
      ways_KindVertex = ruleSet.Global.Kind.Kind.InsertWayVertex(ways_ConfigCategoryVertex.Path + ".Kind");
      // The edge label is the visible text for this link. The casts below assume
      // InsertPreviousEdge returns an edge whose TypedEdge is a ForwardEdge.
      Edge edge = ways_KindVertex.InsertPreviousEdge(ways_ConfigCategoryVertex, "Application and Accessing Kinds");
      ((ForwardEdge)edge.TypedEdge).FilteringCondition = "candidateKind.IsSupervised";
      ((ForwardEdge)edge.TypedEdge).AlternativeGroupingNodeLabel = "\"Ways\"";
      ((ForwardEdge)edge.TypedEdge).AlternativeGroupingNodeIcon = ruleSet.Global.Icon.ForwardEdge;
      ((ForwardEdge)ways_KindVertex.PreviousEdge(ways_ConfigCategoryVertex).TypedEdge).AllowInsert = false;
      ((ForwardEdge)ways_KindVertex.PreviousEdge(ways_ConfigCategoryVertex).TypedEdge).AllowDelete = false;

      // Adds an edge from the Kind way into baseKinds_DsetaClassVertex, which must already exist.
      // Its next vertex, the base class vertex, is flagged hidden.
      Edge edge1 = baseKinds_DsetaClassVertex.InsertPreviousEdge(ways_KindVertex, "");
      edge1.IsNextVertexHidden = true;

    }
    /// <summary>
    /// Vertex hangs under Kind, and every later Ways and Views method uses ways_VertexVertex or a
    /// vertex below it.
    /// </summary>
    private void Ways___Vertex()
    {
      ways_VertexVertex = ruleSet.Global.Kind.Vertex.InsertWayVertex(ways_KindVertex.Path + ".Vertex");
      Edge edge = ways_VertexVertex.InsertPreviousEdge(ways_KindVertex, "");
      ((ForwardEdge)edge.TypedEdge).FilteringCondition = "candidateVertex.StartingPointKind != Kind.AppliArchitect && candidateVertex.StartingPointKind != Kind.Administrator"+
                                                         "&& candidateVertex.StartingPointKind != Kind.DataSupervisor";
    }
    /// <summary>
    /// WayBuilder and GuiWayBuilder are siblings under Vertex, each linked by an unlabeled edge.
    /// </summary>
    private void Ways____WayBuilder()
    {
      ways_WayBuilderVertex = ruleSet.Global.Kind.WayBuilder.InsertWayVertex(ways_VertexVertex.Path + ".WayBuilder");
      Edge edge = ways_WayBuilderVertex.InsertPreviousEdge(ways_VertexVertex, "");
    }
    private void Ways____GuiWayBuilder()
    {
      ways_GuiWayBuilderVertex = ruleSet.Global.Kind.GuiWayBuilder.InsertWayVertex(ways_VertexVertex.Path + ".GuiWayBuilder");
      Edge edge = ways_GuiWayBuilderVertex.InsertPreviousEdge(ways_VertexVertex, "");
    }
    private void Ways____PreviousEdge()
    {
      // CreateWay is given "PreviousEdge" as a fourth argument; the view column calls further down
      // pass only three. The edge it leaves to ways_VertexVertex is read back just below.
      ways_PreviousEdgeVertex = tools.CreateWay(ways_VertexVertex, ruleSet.Global.Kind.Edge, ways_VertexVertex.Path + ".PreviousEdge", "PreviousEdge");
      ((LinkEdge)tools.GetEdge(ways_PreviousEdgeVertex)).KeyKind = ruleSet.Global.KeyKind.Edge_NextVertex;
      Edge edge = ways_PreviousEdgeVertex.PreviousEdge(ways_VertexVertex);
      ((ForwardEdge)edge.TypedEdge).AlternativeGroupingNodeLabel = "\"Previous Edges\"";
    }
    private void Ways____NextEdge()
    {
      // Mirrors Ways____PreviousEdge with the opposite key kind and its own grouping label.
      ways_NextEdgeVertex = tools.CreateWay(ways_VertexVertex, ruleSet.Global.Kind.Edge, ways_VertexVertex.Path + ".NextEdge", "NextEdge");
      ((LinkEdge)tools.GetEdge(ways_NextEdgeVertex)).KeyKind = ruleSet.Global.KeyKind.Edge_PreviousVertex;
      Edge edge = ways_NextEdgeVertex.PreviousEdge(ways_VertexVertex);
      ((ForwardEdge)edge.TypedEdge).AlternativeGroupingNodeLabel = "\"Next Edges\"";
    }
    /// <summary>
    /// Needs both PreviousEdge and NextEdge ways. The one TypedEdge vertex gets two previous edges,
    /// labelled "Previous" and "Next", so it is reached from either side.
    /// </summary>
    private void Ways_____TypedEdge()
    {
      ways_TypedEdgeVertex = ruleSet.Global.Kind.TypedEdge.InsertWayVertex(ways_VertexVertex.Path + ".Edge.TypedEdge");
      Edge edge1 = ways_TypedEdgeVertex.InsertPreviousEdge(ways_PreviousEdgeVertex,"Previous");
      Edge edge2 = ways_TypedEdgeVertex.InsertPreviousEdge(ways_NextEdgeVertex,"Next");
    }
    /// <summary>
    /// Same double link as TypedEdge, for the HugeEdge kind.
    /// </summary>
    private void Ways_____HugeEdge()
    {
      ways_HugeEdgeVertex = ruleSet.Global.Kind.HugeEdge.InsertWayVertex(ways_VertexVertex.Path + ".Edge.HugeEdge");
      Edge edge1 = ways_HugeEdgeVertex.InsertPreviousEdge(ways_PreviousEdgeVertex,"Previous");
      Edge edge2 = ways_HugeEdgeVertex.InsertPreviousEdge(ways_NextEdgeVertex,"Next");
    }
    private void Views____View()
    {
      // The View way is placed under the Vertex way, not under Kind, so its path extends
      // ways_VertexVertex.Path.
      views_ViewVertex = ruleSet.Global.Kind.View.InsertWayVertex(ways_VertexVertex.Path + ".View");
      Edge edge = views_ViewVertex.InsertPreviousEdge(ways_VertexVertex, "");
    }
    private void Views_____PropertyColumn()
    {
      // The column ways below all take views_ViewVertex as parent and must run after
      // Views____View.
      views_PropertyColumnVertex = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.PropertyColumn, views_ViewVertex.Path + ".PropertyColumn");
    }
    private void Views_____ContributorNodeColumn()
    {
      views_ContributorNodeColumnVertex = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.ContributorNodeColumn, views_ViewVertex.Path + ".ContributorNodeColumn");
    }
    private void Views______ContributorNodeColumnContributor()
    {
      // The only column way whose parent is another column way: it hangs under
      // ContributorNodeColumn, so that method must run first.
      views_ContributorNodeColumnContributorVertex = tools.CreateWay(views_ContributorNodeColumnVertex, ruleSet.Global.Kind.ContributorNodeColumnContributor, views_ContributorNodeColumnVertex.Path + ".ContributorNodeColumnContributor");
    }
    private void Views_____KeyParentNodeColumn()
    {
      // The path segment here is ".KeyKindColumn", while the GUI vertex for the same kind uses
      // ".KeyParentNodeColumn"; lookups by path must use the matching one.
      views_KeyParentNodeColumnVertex = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.KeyParentNodeColumn, views_ViewVertex.Path + ".KeyKindColumn");
    }
    private void Views_____ChildLinkNodesColumn()
    {
      views_ChildLinkNodesColumnVertex = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.ChildLinkNodesColumn, views_ViewVertex.Path + ".ChildLinkNodesColumn");
      Edge edge = views_ChildLinkNodesColumnVertex.PreviousEdge(views_ViewVertex);
      ((ForwardLinkEdge)edge.TypedEdge).AlternativeGroupingNodeLabel = "\"Child Link Nodes Column\"";
    }
    private void Views_____OnlyParentColumn()
    {
      views_OnlyParentNodeColumnVertex = tools.CreateWay( views_ViewVertex, ruleSet.Global.Kind.OnlyParentNodeColumn, views_ViewVertex.Path + ".OnlyParentNodeColumn");
    }
    private void Views_____TreeParentColumn()
    {
      views_TreeParentNodeColumnVertex = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.TreeParentNodeColumn, views_ViewVertex.Path + ".TreeParentNodeColumn");
    }
    private void Views_____TreeKeyColumn()
    {
      views_TreeKeyColumnVertex = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.TreeKeyColumn, views_ViewVertex.Path + ".TreeKeyColumn");
    }
    private void Views______UniqueChildMergedViewColumn()
    {
      views_UniqueChildMergedViewColumn = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.UniqueChildMergedViewColumn, views_ViewVertex.Path + ".UniqueChildMergedViewColumn");
      Edge edge = views_UniqueChildMergedViewColumn.PreviousEdge(views_ViewVertex);
      ((ForwardLinkEdge)edge.TypedEdge).KeyKind = ruleSet.Global.KeyKind.UniqueChildMergedViewColumn_ParentView;
    }
    /// <summary>
    /// Joins eight column-kind ways into one Column vertex, one previous edge each, every one with
    /// AllowInsert set to true. All eight fields must already be set.
    /// ContributorNodeColumnContributor is not linked here.
    /// </summary>
    private void Views_______Column()
    {
      views_ColumnVertex = ruleSet.Global.Kind.Column.InsertWayVertex(views_ViewVertex.Path + "...Column");
      ForwardEdge relation = (ForwardEdge)views_ColumnVertex.InsertPreviousEdge(views_PropertyColumnVertex, "").TypedEdge;
      relation.AllowInsert = true;
      ForwardEdge relation1 = (ForwardEdge)views_ColumnVertex.InsertPreviousEdge(views_TreeParentNodeColumnVertex, "").TypedEdge;
      relation1.AllowInsert = true;
      ForwardEdge relation2 = (ForwardEdge)views_ColumnVertex.InsertPreviousEdge(views_TreeKeyColumnVertex, "").TypedEdge;
      relation2.AllowInsert = true;
      ForwardEdge relation3 = (ForwardEdge)views_ColumnVertex.InsertPreviousEdge(views_OnlyParentNodeColumnVertex, "").TypedEdge;
      relation3.AllowInsert = true;
      ForwardEdge relation4 = (ForwardEdge)views_ColumnVertex.InsertPreviousEdge(views_KeyParentNodeColumnVertex, "").TypedEdge;
      relation4.AllowInsert = true;
      ForwardEdge relation5 = (ForwardEdge)views_ColumnVertex.InsertPreviousEdge(views_ContributorNodeColumnVertex, "").TypedEdge;
      relation5.AllowInsert = true;
      ForwardEdge relation6 = (ForwardEdge)views_ColumnVertex.InsertPreviousEdge(views_UniqueChildMergedViewColumn, "").TypedEdge;
      relation6.AllowInsert = true;
      ForwardEdge relation7 = (ForwardEdge)views_ColumnVertex.InsertPreviousEdge(views_ChildLinkNodesColumnVertex, "").TypedEdge;
      relation7.AllowInsert = true;    
    }
    /// <summary>
    /// Both text style vertices hang under the shared Column vertex, so this runs after
    /// Views_______Column. Each link flags its next vertex hidden.
    /// </summary>
    private void Views_______ColumnTextStyle()
    {
      views_LabelColumnTextStyleVertex = ruleSet.Global.Kind.LabelColumnTextStyle.InsertWayVertex(views_ColumnVertex.Path + ".LabelColumnTextStyle");
      Edge edge1 = views_LabelColumnTextStyleVertex.InsertPreviousEdge(views_ColumnVertex, "");
      edge1.IsNextVertexHidden = true;
      views_ContentColumnTextStyleVertex = ruleSet.Global.Kind.ContentColumnTextStyle.InsertWayVertex(views_ColumnVertex.Path + ".ContentColumnTextStyle");
      Edge edge = views_ContentColumnTextStyleVertex.InsertPreviousEdge(views_ColumnVertex, "");
      edge.IsNextVertexHidden = true;
    }
    /// <summary>
    /// The GUI Column vertex points at views_ColumnVertex but sits under the View way. Unlike the
    /// way-side column edges, its edge from the view has AllowInsert set to false.
    /// </summary>
    private void Views_______ColumnGui()
    {
      views_ColumnGuiVertex = ruleSet.Global.Kind.Column.InsertGuiVertex(views_ViewVertex.Path + ".Column", views_ColumnVertex);
      ForwardEdge relation = (ForwardEdge)views_ColumnGuiVertex.InsertPreviousEdge(views_ViewVertex, "").TypedEdge;
      relation.AllowInsert = false;
      // Reference edges are not followed from this GUI vertex; the same flag is cleared on every
      // GUI vertex below.
      views_ColumnGuiVertex.FollowNextReferenceEdges = false;
      }
    /// <summary>
    /// Creates GUI vertices for seven column kinds under the GUI Column vertex. Each one points at
    /// its matching way vertex, so Views_______ColumnGui and the column way methods must run first.
    /// ChildLinkNodesColumn gets no GUI vertex here.
    /// </summary>
    private void Views_______ColumnContributorsGui()
    {
      views_PropertyColumnGuiVertex = ruleSet.Global.Kind.PropertyColumn.InsertGuiVertex(views_ColumnGuiVertex.Path + ".PropertyColumn", views_PropertyColumnVertex);
      Edge edge = views_PropertyColumnGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_PropertyColumnGuiVertex.FollowNextReferenceEdges = false;

      views_TreeParentNodeColumnGuiVertex = ruleSet.Global.Kind.TreeParentNodeColumn.InsertGuiVertex(views_ColumnGuiVertex.Path + ".TreeParentNodeColumn", views_TreeParentNodeColumnVertex);
      Edge edge1 = views_TreeParentNodeColumnGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_TreeParentNodeColumnGuiVertex.FollowNextReferenceEdges = false;

      views_TreeKeyColumnGuiVertex = ruleSet.Global.Kind.TreeKeyColumn.InsertGuiVertex(views_ColumnGuiVertex.Path + ".TreeKeyColumn", views_TreeKeyColumnVertex);
      Edge edge2 = views_TreeKeyColumnGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_TreeKeyColumnGuiVertex.FollowNextReferenceEdges = false;

      views_OnlyParentNodeColumnGuiVertex = ruleSet.Global.Kind.OnlyParentNodeColumn.InsertGuiVertex(views_ColumnGuiVertex.Path + ".OnlyParentNodeColumn", views_OnlyParentNodeColumnVertex);
      Edge edge3 = views_OnlyParentNodeColumnGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_OnlyParentNodeColumnGuiVertex.FollowNextReferenceEdges = false;

      views_KeyParentNodeColumnGuiVertex = ruleSet.Global.Kind.KeyParentNodeColumn.InsertGuiVertex(views_ColumnGuiVertex.Path + ".KeyParentNodeColumn", views_KeyParentNodeColumnVertex);
      Edge edge4 = views_KeyParentNodeColumnGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_KeyParentNodeColumnGuiVertex.FollowNextReferenceEdges = false;

      views_ContributorNodeColumnGuiVertex = ruleSet.Global.Kind.ContributorNodeColumn.InsertGuiVertex(views_ColumnGuiVertex.Path + ".ContributorNodeColumn", views_ContributorNodeColumnVertex);
      Edge edge5 = views_ContributorNodeColumnGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_ContributorNodeColumnGuiVertex.FollowNextReferenceEdges = false;

      views_UniqueChildMergeViewColumnColumnGuiVertex = ruleSet.Global.Kind.UniqueChildMergedViewColumn.InsertGuiVertex(views_ColumnGuiVertex.Path + ".UniqueChildMergeViewColumn", views_UniqueChildMergedViewColumn);
      Edge edge6 = views_UniqueChildMergeViewColumnColumnGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_UniqueChildMergeViewColumnColumnGuiVertex.FollowNextReferenceEdges = false;

    }
    /// <summary>
    /// Mirrors Views_______ColumnTextStyle on the GUI side, with one GUI vertex per text style way.
    /// </summary>
    private void Views_______ColumnTextStyleGui()
    {
      views_LabelColumnTextStyleGuiVertex = ruleSet.Global.Kind.LabelColumnTextStyle.InsertGuiVertex(views_ColumnGuiVertex.Path + ".LabelColumnTextStyle", views_LabelColumnTextStyleVertex);
      Edge edge = views_LabelColumnTextStyleGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_LabelColumnTextStyleGuiVertex.FollowNextReferenceEdges = false;

      views_ContentColumnTextStyleGuiVertex = ruleSet.Global.Kind.ContentColumnTextStyle.InsertGuiVertex(views_ColumnGuiVertex.Path + ".ContentColumnTextStyle", views_ContentColumnTextStyleVertex);
      Edge edge1 = views_ContentColumnTextStyleGuiVertex.InsertPreviousEdge(views_ColumnGuiVertex, "");
      views_ContentColumnTextStyleGuiVertex.FollowNextReferenceEdges = false;
    }
    private void Views_ViewConditionalNodeIcon()
    {
      // The path argument is a bare name and is not prefixed with views_ViewVertex.Path, unlike
      // the other column and style ways.
      views_ViewConditionalNodeIconVertex = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.ViewConditionalNodeIcon, "ViewConditionalNodeIconByState");
      Edge relation = views_ViewConditionalNodeIconVertex.PreviousEdge(views_ViewVertex);
    }
    private void Views_ViewConditionalNodeLabelStyle()
    {
      // Created under the view through CreateWay with no further edge settings.
      views_ViewConditionaLabelStyleVertex = tools.CreateWay(views_ViewVertex, ruleSet.Global.Kind.ViewConditionalNodeLabelStyle, views_ViewVertex.Path + ".ViewConditionalNodeLabelStyle");
      Edge relation = views_ViewConditionaLabelStyleVertex.PreviousEdge(views_ViewVertex);
    }

    /// <summary>
    /// The only public method. It runs the Synthesis steps one after another in the order written,
    /// with no branching or error handling between calls.
    /// </summary>
    public void AppliArchitect_SynthesisWays()
    {
      Synthesis_SubCategory();
      Synthesis__AddOnManager();
      Synthesis___ClientAddOn();
      Synthesis____ClientAddOnRoleKind();
      Synthesis___PlugIn();
      Synthesis____PlugInRoleKind();
      Synthesis___ServerAddOn();
      Synthesis___PublicRoleKind();
      Synthesis__ConfigCategory();
      Synthesis__LazyLoading();
      Synthesis__MigrationBehaviour();
      Synthesis__DataProcessingLocation();
      Synthesis__ComboBoxBehavior();
      Synthesis__Cosmetic();
      Synthesis___Kind();
      Synthesis___InheritanceLayer();
      Synthesis___RalviviaClass();
      Synthesis____RalviviaClassFilter();
      Synthesis____RalviviaClassFiltering();
      Synthesis____ApplyingOfInheritance();
      Synthesis_____ModeGenesis();
      Synthesis___AppliCoreKind();
      Synthesis___AppliModeKind();
      Synthesis____AutoIncrementTreeKeyProperties();
      Synthesis____KeyKind();
      Synthesis_____KeyKindConstraint();
      Synthesis____ContributorLink();
      Synthesis____PropertyGroup();
      Synthesis_____Property();
      Synthesis_____Property_PropertyColumn();
      Synthesis____ConditionalIconsAndNodeLabelStyleOfKinds();
      Synthesis___Vertex();
      Synthesis____WayBuilder();
      Synthesis____GuiWayBuilder();
      Synthesis____PreviousEdge();
      Synthesis____NextEdge();
      Synthesis_____TypedEdge();
      Synthesis_____HugeEdge();
      Synthesis____View();
      Synthesis_____View_PropertyColumn();
      Synthesis_____TreeKeyColumn();
      Synthesis_____ChildLinkNodesColumn();
      Synthesis_____TreeParentColumn();
      Synthesis_____ContributorNodeColumn();
      Synthesis______ContributorNodeColumnContributor();
      Synthesis_____KeyParentNodeColumn();
      Synthesis_____OnlyParentColumn();
      Synthesis______UniqueChildMergedViewColumn();
      // The four ColumnVertex steps and the ByState steps that follow come after all the
      // individual column steps listed above.
      Synthesis_______ColumnVertex();
      Synthesis_______ColumnVertex2();
      Synthesis_______ColumnVertex3();
      Synthesis_______ColumnVertex4();
      Synthesis_____ColumnByState();
      Synthesis______ChildLinkNodesColumnVertex2();
      Synthesis______ContributorNodeColumnVertex2();
      Synthesis______IconDateTimeImageExpressionColumnVertex();
      Synthesis______KeyParentNodeColumnVertex2();
      Synthesis______OnlyParentNodeColumnVertex2();
      Synthesis______StringIntDoubleRankColumnVertex();
      Synthesis______TreeKeyColumnVertex2();
      Synthesis______TreeParentNodeColumnVertex2();
      Synthesis______TriggerColumnVertex();
      Synthesis______UniqueChildMergedViewColumnVertex2();
      Synthesis_______ColumnVertexByState2();
      Synthesis_______ColumnVertexByState3();
      Synthesis_______ColumnVertexByState4();
      Synthesis_______ColumnVertexByState5();
      Synthesis______ViewConditionalNodeIcon();
      Synthesis______ViewConditionalNodeLabelStyle();
      Synthesis_______ColumnTextStyle();
      Synthesis____IncomingEvent();
      Synthesis_____OutgoingAction();
      Synthesis______TypedNodeAction();
      Synthesis______KeyKindEvaluator();
      Synthesis______TreeKeyEvaluator();
      Synthesis______PropertyEvaluator();
      Synthesis__RelatedIncomingEvent();
      // Printing is the last step of the sequence.
      Synthesis__Printing();
    }
  }
}
