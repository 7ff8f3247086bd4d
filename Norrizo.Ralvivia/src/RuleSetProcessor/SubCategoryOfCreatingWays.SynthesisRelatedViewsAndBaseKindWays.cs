/*
 * Sets up what the rule-set processor works with. The SynthesisViews methods attach tree and only
 * views, with their columns, to synthesis vertices stored in fields. The BaseKinds methods create
 * way vertices under sub-categories and join them with edges. Every kind, property and icon is
 * read through the ruleSet property, which forwards to the WayBuilderTools given to the
 * constructor. Created vertices are kept in fields that later steps read, so
 * AppliArchitect_KindWays calls its steps in a fixed sequence. Label and filter settings are plain
 * expression strings that are stored as text and never evaluated here.
 */
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
  internal partial class SubCategoryOfCreatingWays
  {
    /// <summary>
    /// Adds three tree views to one related outgoing-action vertex, one each for the deleting,
    /// inserting and updating outgoing node action kinds. The three blocks differ only in the
    /// variable name used inside the label expression. Each label is a chained conditional that
    /// tests the action's incoming event in a fixed order: key-updating, updating, inserting,
    /// deleting, then property. The first non-null branch wins. If none match, the label falls back
    /// to the evaluation order in brackets followed by "(Incoming Event)".
    /// </summary>
    private void SynthesisViews_RelatedOutgoingActionView()
    {
      // The cast assumes InsertView returns a TreeView for this kind; any other view type makes
      // the cast throw InvalidCastException.
      TreeView view = (TreeView)synthesis_RelatedIE_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.DeletingOutgoingNodeAction);
      // Worked case: with KeyUpdatingIncomingEvent null and an UpdatingIncomingEvent whose
      // Kind.Code is X and EvaluationOrder 3, the expression gives "X (Updating Incoming Event)
      // [3]". The key-updating branch reads TreeKind.Code, while the other branches read
      // Kind.Code.
      view.AlternativeNodeLabel =
        "sourceDeletingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent != null ? sourceDeletingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent.TreeKind.Code " +
          "+ \" (KeyUpdating Incoming Event)\" +\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\" : " +
        "sourceDeletingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent != null ?  " +
          "sourceDeletingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent.Kind.Code+\" (Updating Incoming Event)\" +\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\": " +
        "sourceDeletingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent != null ? sourceDeletingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent.Kind.Code " +
          "+ \"( Inserting Incoming Event)\" +\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\": " +
        "sourceDeletingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent != null ? sourceDeletingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent.Kind.Code " +
          "+ \" (Deleting Incoming Event)\" +\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\":" +
        "sourceDeletingOutgoingNodeAction.IncomingEvent.Property != null ? sourceDeletingOutgoingNodeAction.IncomingEvent.Property.PropertyGroup.Kind.Code " +
          "+ \".\"+sourceDeletingOutgoingNodeAction.IncomingEvent.Property.Code+ \" (Property Updating Incoming Event)\"+\" [\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"]\":" +
        "\"[\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder+\"] (Incoming Event)\" ";
      // The tree-parent column is wrapped by the incoming-event vertex, the same IncomingEvent the
      // label expression reads from.
      view.InsertTreeParentNodeColumn().WrappingWayVertex = synthesis_incomingEventVertex;
      // The target-kind column is cast to StateColumn and wrapped by the kind vertex. Its filter
      // text tests candidateKind.IsApplicationKind, and clearing AllowUpdate stops the target kind
      // from being edited in this view.
      StateColumn targetKind = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
      targetKind.WrappingWayVertex = synthesis_KindVertex;
      targetKind.FilteringCondition = "candidateKind.IsApplicationKind";
      targetKind.AllowUpdate = false;


      // The view and targetKind locals are reused for the inserting kind. This block mirrors the
      // deleting one, so a change to the label or column settings in one block has to be repeated
      // in all three.
      view = (TreeView)synthesis_RelatedIE_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.InsertingOutgoingNodeAction);
      view.AlternativeNodeLabel =
       "sourceInsertingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent != null ? sourceInsertingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent.TreeKind.Code " +
         "+ \" (KeyUpdating Incoming Event)\" +\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\" : " +
       "sourceInsertingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent != null ?  " +
         "sourceInsertingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent.Kind.Code+\" (Updating Incoming Event)\" +\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\": " +
       "sourceInsertingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent != null ? sourceInsertingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent.Kind.Code " +
         "+ \" (Inserting Incoming Event)\" +\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\": " +
       "sourceInsertingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent != null ? sourceInsertingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent.Kind.Code " +
         "+ \" (Deleting Incoming Event)\" +\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\":" +
       "sourceInsertingOutgoingNodeAction.IncomingEvent.Property != null ? sourceInsertingOutgoingNodeAction.IncomingEvent.Property.PropertyGroup.Kind.Code " +
         "+ \".\"+sourceInsertingOutgoingNodeAction.IncomingEvent.Property.Code+ \" (Property Updating Incoming Event)\"+\" [\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"]\":" +
       "\"[\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder+\"] (Incoming Event)\" ";
      view.InsertTreeParentNodeColumn().WrappingWayVertex = synthesis_incomingEventVertex;
      targetKind = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
      targetKind.WrappingWayVertex = synthesis_KindVertex;
      targetKind.FilteringCondition = "candidateKind.IsApplicationKind";
      targetKind.AllowUpdate = false;


      // Third copy, for the updating kind, whose label expression uses
      // sourceUpdatingOutgoingNodeAction as its variable.
      view = (TreeView)synthesis_RelatedIE_OutgoingActionVertex.InsertView(ruleSet.Global.Kind.UpdatingOutgoingNodeAction);
      view.AlternativeNodeLabel =
       "sourceUpdatingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent != null ? sourceUpdatingOutgoingNodeAction.IncomingEvent.KeyUpdatingIncomingEvent.TreeKind.Code " +
         "+ \" (KeyUpdating Incoming Event)\" +\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\" : " +
       "sourceUpdatingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent != null ?  " +
         "sourceUpdatingOutgoingNodeAction.IncomingEvent.UpdatingIncomingEvent.Kind.Code+\" (Updating Incoming Event)\" +\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\": " +
       "sourceUpdatingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent != null ? sourceUpdatingOutgoingNodeAction.IncomingEvent.InsertingIncomingEvent.Kind.Code " +
         "+ \" (Inserting Incoming Event)\" +\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\": " +
       "sourceUpdatingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent != null ? sourceUpdatingOutgoingNodeAction.IncomingEvent.DeletingIncomingEvent.Kind.Code " +
         "+ \" (Deleting Incoming Event)\" +\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\":" +
       "sourceUpdatingOutgoingNodeAction.IncomingEvent.Property != null ? sourceUpdatingOutgoingNodeAction.IncomingEvent.Property.PropertyGroup.Kind.Code " +
         "+ \".\"+sourceUpdatingOutgoingNodeAction.IncomingEvent.Property.Code+ \" (Property Updating Incoming Event)\"+\" [\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"]\":" +
       "\"[\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder+\"] (Incoming Event)\" ";
      view.InsertTreeParentNodeColumn().WrappingWayVertex = synthesis_incomingEventVertex;
      targetKind = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.OutgoingNodeAction_TargetKind);
      targetKind.WrappingWayVertex = synthesis_KindVertex;
      targetKind.FilteringCondition = "candidateKind.IsApplicationKind";
      targetKind.AllowUpdate = false;
    }


    /// <summary>
    /// Builds a single OnlyView for typed node actions, whose only-parent column is wrapped by the
    /// outgoing-action vertex. It adds four property columns taken from the inserting tree,
    /// inserting only and inserting heap node action properties. It then clears AllowUpdate on all
    /// four, so the view shows these values without letting them be changed here.
    /// </summary>
    private void SynthesisViews__RelatedTypedNodeActionView()
    {
      OnlyView view = (OnlyView)synthesis_RelatedIE_TypedNodeActionVertex.InsertView(ruleSet.Global.Kind.TypedNodeAction);

      view.InsertOnlyParentNodeColumn().WrappingWayVertex = synthesis_OutgoingActionVertex;
      // Each inserted column is kept in a local so that AllowUpdate can be cleared on it after all
      // four exist.
      var insertingTree_ParentNode = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingTreeNodeAction_ParentNode);
      var insertingTree_KeyValue = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingTreeNodeAction_KeyValue);
      var insertingOnly_ParentNode = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingOnlyNodeAction_ParentNode);
      var insertingHeap_ContributorNode = view.InsertPropertyColumn(ruleSet.Global.Property.InsertingHeapNodeAction_ContributorNode);

      insertingTree_ParentNode.AllowUpdate = false;
      insertingTree_KeyValue.AllowUpdate = false;
      insertingOnly_ParentNode.AllowUpdate = false;
      insertingHeap_ContributorNode.AllowUpdate = false;
    }


    /// <summary>
    /// Adds two tree views: conditional node icons on the node-icon vertex and conditional node
    /// label styles on the node-text-style vertex. The icon column is wrapped by the icon vertex
    /// and filtered with candidateIcon.IsApplicationIcon. The label-style foreground and font
    /// columns are cast to StateColumn but get no wrapping vertex or filter here.
    /// </summary>
    private void SynthesisViews____ConditionalIconsAndNodeLabelStyleOfKinds()
    {
      TreeView view = (TreeView)synthesis_NodeIconVertex.InsertView(ruleSet.Global.Kind.ConditionalNodeIcon);
      var keyColumn = view.InsertTreeKeyColumn();
      PropertyColumn iconColumn = view.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeIcon_Condition);
      var icon = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeIcon_Icon);
      icon.WrappingWayVertex = synthesis_IconVertex;
      icon.FilteringCondition = "candidateIcon.IsApplicationIcon";
      var desc = view.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeIcon_Description);

      // view now holds the second tree view. keycolumn differs from keyColumn above only in letter
      // case, and C# treats them as two separate locals in the same scope.
      view = (TreeView)synthesis_NodeTextStyleVertex.InsertView(ruleSet.Global.Kind.ConditionalNodeLabelStyle);
      var keycolumn = view.InsertTreeKeyColumn();
      PropertyColumn conditional = view.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeLabelStyle_Condition);
      var foreground = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeLabelStyle_ForegroundColor);
      var font = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ConditionalNodeLabelStyle_FontStyle);
    }


    /// <summary>
    /// Per-view conditional icon: a tree view on its own vertex whose icon column uses the same
    /// icon vertex and IsApplicationIcon filter text as the kind-level icon view, followed by a
    /// condition column.
    /// </summary>
    private void SynthesisViews______ViewConditionalNodeIcon()
    {
      TreeView view = (TreeView)synthesis_ViewConditionalNodeIconVertex.InsertView(ruleSet.Global.Kind.ViewConditionalNodeIcon);
      var keyColumn = view.InsertTreeKeyColumn();
      var icon = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeIcon_Icon);
      icon.WrappingWayVertex = synthesis_IconVertex;
      icon.FilteringCondition = "candidateIcon.IsApplicationIcon";
      var condition = view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeIcon_Condition);
    }


    /// <summary>
    /// Per-view label style. Unlike the kind-level label style view, its font and foreground
    /// columns are wrapped by the font-style and color vertices respectively, with no filter text
    /// on either.
    /// </summary>
    private void SynthesisViews______ViewConditionalNodeLabelStyle()
    {
      TreeView view = (TreeView)synthesis_ViewConditionaLabelStyleVertex.InsertView(ruleSet.Global.Kind.ViewConditionalNodeLabelStyle);
      var keyColumn = view.InsertTreeKeyColumn();
      var font = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_FontStyle);
      font.WrappingWayVertex = synthesis_FontStyleVertex;
      var foreground = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_ForegroundColor);
      foreground.WrappingWayVertex = synthesis_ColorVertex;
      var condition = view.InsertPropertyColumn(ruleSet.Global.Property.ViewConditionalNodeLabelStyle_Condition);
    }


    /// <summary>
    /// Builds two matching tree views, one for label-column and one for content-column text styles.
    /// Each has a key column, a condition column and a text-style StateColumn. Both style columns
    /// are wrapped by the same synthesis_TextStyleVertex.
    /// </summary>
    private void SynthesisViews_______ColumnTextStyle()
    {
      TreeView view = (TreeView)synthesis_LabelColumnTextStyleVertex.InsertView(ruleSet.Global.Kind.LabelColumnTextStyle);
      var keyColumn = view.InsertTreeKeyColumn();
      var condition = view.InsertPropertyColumn(ruleSet.Global.Property.LabelColumnTextStyle_Condition);
      var style = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.LabelColumnTextStyle_TextStyle);
      style.WrappingWayVertex = synthesis_TextStyleVertex;

      view = (TreeView)synthesis_ContentColumnTextStyleVertex.InsertView(ruleSet.Global.Kind.ContentColumnTextStyle);
      var keycolumn = view.InsertTreeKeyColumn();
      // Condition and styl are separate locals from condition and style above, because C#
      // identifiers are case-sensitive and the spellings differ.
      var Condition = view.InsertPropertyColumn(ruleSet.Global.Property.ContentColumnTextStyle_Condition);
      var styl = (StateColumn)view.InsertPropertyColumn(ruleSet.Global.Property.ContentColumnTextStyle_TextStyle);
      styl.WrappingWayVertex = synthesis_TextStyleVertex;
    }


    /// <summary>
    /// Creates the printing tree view with the printing icon fixed as its alternative node icon. It
    /// has a key column and four property columns: generated file suffix, file name, versioning and
    /// filtering condition. None of these columns has AllowUpdate cleared or a wrapping vertex set.
    /// </summary>
    private void SynthesisViews__Printing()
    {
      TreeView view = (TreeView)synthesis_PrintingVertex.InsertView(ruleSet.Global.Kind.Printing);
      view.AlternativeNodeIcon = ruleSet.Global.Icon.Printing;
      var keyColumn = view.InsertTreeKeyColumn();
      var generatedFileSuffix = view.InsertPropertyColumn(ruleSet.Global.Property.Printing_GeneratedFileSuffix);
      var fileName = view.InsertPropertyColumn(ruleSet.Global.Property.Printing_FileName);
      var fileversioning = view.InsertPropertyColumn(ruleSet.Global.Property.Printing_FileVersioning);
      var filteringCondition = view.InsertPropertyColumn(ruleSet.Global.Property.Printing_FilteringCondition);
    }


    public void AppliArchitect_ConfigViews()
    {
    }


    /// <summary>
    /// Reads tools.RuleSet on every access rather than caching it, so it always reflects that
    /// property's current value and depends on tools having been set by the constructor.
    /// </summary>
    private TypedRuleSet.TypedRuleSet ruleSet
    {
      get
      {
        return tools.RuleSet;
      }
    }
    /// <summary>
    /// Only stores the builder tools. No vertex is created here; each vertex field is assigned by
    /// the step method that builds it.
    /// </summary>
    internal SubCategoryOfCreatingWays(WayBuilderTools tools)
    {
      this.tools = tools;
    }

    /// <summary>
    /// Order matters: later steps read vertices created by earlier ones, so each producer must run
    /// before its readers. BaseKinds_SubCategory must precede BaseKinds___RalviviaClass and
    /// BaseKinds____RalviviaClassFilter, which build paths from baseKinds_SubCategory.Path and
    /// baseKinds_ConfigCategory. BaseKinds___RalviviaClass must precede
    /// BaseKinds____RalviviaClassFiltering.
    /// </summary>
    public void AppliArchitect_KindWays()
    {
      // Service must come before ServiceInformations, which builds its path from
      // baseKinds_Service.Path and adds its edge from that vertex.
      BaseKinds_Service();
      BaseKinds_ServiceInformations();
      BaseKinds_SubCategory();
      InheritanceLayer_SubCategory();
      InheritanceLayer__InheritanceLayer();
      ModePrefix_SubCategory();
      InheritanceApplying_SubCategory();
      ModeMonoParentKinds_SubCategory();
      ModeLinkKinds1a_SubCategory();
      Properties_SubCategory();
      Properties__Kind();


      // BaseKinds___RalviviaClass below also reads inheritanceLayer_InheritanceLayerVertex and
      // baseKinds_BaseKindVertex, so InheritanceLayer__InheritanceLayer above and
      // BaseKinds__BaseKind must have run first.
      BaseKinds__BaseKind();
      BaseKinds___AutoIncrementTreeKeyPropertiesVertex();
      BaseKinds___KeyKind();
      BaseKinds___ContributionLink();
      BaseKinds___RalviviaClass();
      BaseKinds____RalviviaClassFilter();
      BaseKinds____RalviviaClassFiltering();


      InheritanceApplying__BaseMonoParentKind();
      InheritanceApplying___ApplyingOfInheritance();


      ModeMonoParentKinds__ModeMonoParentKind();
      ModeMonoParentKinds___LinkBetweenModeAndCore();
      ModeMonoParentKinds___ModeGenesis();


      ModeLinkKinds1a__ModeLinkKind();
      ModeLinkKinds1a___KeyKindConstraint();
      ModeLinkKinds1a___Cores();


      // Unlike the other groups, ModeLinkKinds2 has no _SubCategory call anywhere in this
      // sequence.
      ModeLinkKinds2__BaseLinkKind();
      ModeLinkKinds2___LinkBetweenModeAndCore();
      ModeLinkKinds2____ModeLinkKind();
      ModeLinkKinds2___KeyKindConstraint();
      ModeLinkKinds2___Cores();
      ModeLinkKinds2___Modes();



      // The Properties vertex steps run last, after Properties_SubCategory and Properties__Kind
      // were called earlier in the sequence.
      Properties__EditorVertex();
      Properties___PropertyGroupVertex();
      Properties____PropertyVertex();
    }

    private void BaseKinds_Service()
    {
      // Creates the Service sub-category under the root; its Path becomes the prefix for the
      // service-information vertex.
      baseKinds_Service = tools.CreateSubCategory(
        "AppliArchitect.Root_", "... Service", "Service", ruleSet.Global.Icon.Service);
    }
    /// <summary>
    /// Creates the base-kinds sub-category and hangs five hidden child vertices off it: lazy
    /// loading, migration behaviour, storage mode, administrator and data supervisor. It also adds
    /// a role vertex under each of the last two. Every child path is a parent Path plus a suffix;
    /// for example, the administrator role is Path + ".Administrator.Role".
    /// </summary>
    private void BaseKinds_SubCategory()
    {
      baseKinds_SubCategory = tools.CreateSubCategory(
        "AppliArchitect.Root_A", "A) Base Kinds", "A", ruleSet.Global.Icon.BaseKind);
      // The tooltip is written as a quoted literal, in the same expression-string form as the
      // label and filter strings used in the views.
      baseKinds_SubCategory.View(baseKinds_SubCategory.Kind).AlternativeNodeTooltip = "\"Create,modify or delete a BaseKind\"";
      // Each child pairs an InsertWayVertex call with an edge back to its parent, named with the
      // empty string. IsNextVertexHidden is set to true on every one of these child links in this
      // method.
      baseKinds_Lazyloading = ruleSet.Global.Kind.LazyLoading.InsertWayVertex(baseKinds_SubCategory.Path + ".LazyLoading");
      baseKinds_Lazyloading.InsertPreviousEdge(baseKinds_SubCategory, "").IsNextVertexHidden = true;
      baseKinds_MigrationBehaviour = ruleSet.Global.Kind.MigrationBehaviour.InsertWayVertex(baseKinds_SubCategory.Path + ".MigrationBehaviour");
      baseKinds_MigrationBehaviour.InsertPreviousEdge(baseKinds_SubCategory, "").IsNextVertexHidden = true;
      baseKinds_StorageMode = ruleSet.Global.Kind.StorageMode.InsertWayVertex(baseKinds_SubCategory.Path + ".StorageMode");
      baseKinds_StorageMode.InsertPreviousEdge(baseKinds_SubCategory, "").IsNextVertexHidden = true;
      baseKinds_AdministratorVertex = ruleSet.Global.Kind.Administrator.InsertWayVertex(
        baseKinds_SubCategory.Path + ".Administrator");
      // The administrator and data-supervisor links, and their role links, also clear
      // ForwardEdge.AllowInsert and AllowDelete. The lazy-loading, migration and storage links do
      // not. As a result, entries cannot be added or removed through these four edges.
      var link = baseKinds_AdministratorVertex.InsertPreviousEdge(baseKinds_SubCategory, "");
      link.IsNextVertexHidden = true;
      link.ForwardEdge.AllowInsert = false;
      link.ForwardEdge.AllowDelete = false;
      // Role gets two separate vertices, told apart only by path: one under Administrator and one
      // under DataSupervisor.
      baseKinds_AdministratorRoleVertex = ruleSet.Global.Kind.Role.InsertWayVertex(
        baseKinds_SubCategory.Path + ".Administrator.Role");
      // The role edge is made from the parent side with InsertNextEdge, whereas the children above
      // call InsertPreviousEdge on themselves.
      link = baseKinds_AdministratorVertex.InsertNextEdge(baseKinds_AdministratorRoleVertex, "");
      link.IsNextVertexHidden = true;
      link.ForwardEdge.AllowInsert = false;
      link.ForwardEdge.AllowDelete = false;
      baseKinds_DataSupervisorVertex = ruleSet.Global.Kind.DataSupervisor.InsertWayVertex(
        baseKinds_SubCategory.Path + ".DataSupervisor");
      link = baseKinds_DataSupervisorVertex.InsertPreviousEdge(baseKinds_SubCategory, "");
      link.IsNextVertexHidden = true;
      link.ForwardEdge.AllowInsert = false;
      link.ForwardEdge.AllowDelete = false;
      baseKinds_DataSupervisorRoleVertex = ruleSet.Global.Kind.Role.InsertWayVertex(
        baseKinds_SubCategory.Path + ".DataSupervisor.Role");
      link = baseKinds_DataSupervisorVertex.InsertNextEdge(baseKinds_DataSupervisorRoleVertex, "");
      link.IsNextVertexHidden = true;
      link.ForwardEdge.AllowInsert = false;
      link.ForwardEdge.AllowDelete = false;
      // The config category is made after the hidden links. BaseKinds____RalviviaClassFilter
      // depends on it, so this method must run first.
      baseKinds_ConfigCategory = tools.CreateConfigCategory(baseKinds_SubCategory);
    }

    private void BaseKinds_ServiceInformations()
    {
      // The path is baseKinds_Service.Path + ".ServiceInformations", so BaseKinds_Service must
      // already have run. This edge leaves IsNextVertexHidden as it is, unlike the base-kinds
      // children.
      baseKinds_ServiceInformations = ruleSet.Global.Kind.ServiceInformation.InsertWayVertex(baseKinds_Service.Path + ".ServiceInformations");
      baseKinds_ServiceInformations.InsertPreviousEdge(baseKinds_Service, "");
    }

    /// <summary>
    /// The class vertex gets two hidden previous edges, named "InheritanceLayer" and "Kind", from
    /// the inheritance-layer vertex and the base-kind vertex. For a sub-category path P, its path
    /// is P + ".Config.Kind.RalviviaClass". That path is built from the sub-category Path, not from
    /// baseKinds_ConfigCategory.Path.
    /// </summary>
    private void BaseKinds___RalviviaClass()
    {
      baseKinds_DsetaClassVertex = ruleSet.Global.Kind.DsetaClass.InsertWayVertex(
        baseKinds_SubCategory.Path + ".Config.Kind.RalviviaClass");
      var inheritance= baseKinds_DsetaClassVertex.InsertPreviousEdge(inheritanceLayer_InheritanceLayerVertex, "InheritanceLayer");
      var kind= baseKinds_DsetaClassVertex.InsertPreviousEdge(baseKinds_BaseKindVertex, "Kind");
      kind.IsNextVertexHidden = true;
      inheritance.IsNextVertexHidden=true;
    }
    private void BaseKinds____RalviviaClassFilter()
    {
      // Unlike the class vertex, this path builds on the config category: for config path C it is
      // C + ".RalviviaClassFilter". Its single hidden, unnamed edge also comes from the config
      // category.
      baseKinds_DsetaClassFilterVertex = ruleSet.Global.Kind.DsetaClassFilter.InsertWayVertex(
       baseKinds_ConfigCategory.Path + ".RalviviaClassFilter");
      baseKinds_DsetaClassFilterVertex.InsertPreviousEdge(baseKinds_ConfigCategory, "").IsNextVertexHidden = true;
     }

    /// <summary>
    /// Worked path: with the class vertex at P + ".Config.Kind.RalviviaClass", the filtering vertex
    /// ends up at P + ".Config.Kind.RalviviaClass.RalviviaClass.RalviviaClassFiltering".
    /// </summary>
    private void BaseKinds____RalviviaClassFiltering()
    {
      // This path repeats ".RalviviaClass" after the class vertex path, whose own path already ends
      // in ".RalviviaClass". Other paths that rely on this one must use the same form.
      baseKinds_DsetaClassFilteringVertex = ruleSet.Global.Kind.DsetaClassFiltering.InsertWayVertex(baseKinds_DsetaClassVertex.Path + ".RalviviaClass.RalviviaClassFiltering");
      // The filtering vertex's only parent link is this unnamed hidden edge from the class vertex,
      // so the class vertex field must already be set.
      baseKinds_DsetaClassFilteringVertex.InsertPreviousEdge(baseKinds_DsetaClassVertex, "").IsNextVertexHidden = true;
     }

  }
}
