/*
 * Builds part of a rule set's graph of ways. Each private method creates one vertex of a given
 * kind, stores it in a synthesis_ field, and links it to vertices stored by earlier methods
 * through named previous edges. Calls must follow these dependencies, because a method reads
 * fields that other methods assign; for example, the Column vertices need the view's column-kind
 * vertices first. Two parallel branches lead from the View vertex to Column vertices: one goes
 * through ways made by tools.CreateWay, the other through a state edge on the Column_View
 * property. In both branches, filtering conditions route trigger columns, columns backed by
 * string, rank, int, double or decimal fields, and all other property columns to different Column
 * vertices.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor
{
	using Norrizo.Ralvivia.TypedRuleSet;
	using Norrizo.Ralvivia.Expression;
	
	internal partial class SubCategoryOfCreatingWays
	{
		/// <summary>
		/// Places a GuiWayBuilder vertex at the vertex way's path plus ".GuiWayBuilder" and links
		/// it back to that vertex, so synthesis_VertexVertex must be assigned before this runs.
		/// </summary>
		private void Synthesis____GuiWayBuilder()
		{
			synthesis_GuiWayBuilderVertex = ruleSet.Global.Kind.GuiWayBuilder.InsertWayVertex(synthesis_VertexVertex.Path + ".GuiWayBuilder");
			Edge f1 = synthesis_GuiWayBuilderVertex.InsertPreviousEdge(synthesis_VertexVertex, "");
		}
		/// <summary>
		/// The key kinds are crossed relative to the names: this PreviousEdge way is keyed by
		/// Edge_NextVertex, while the NextEdge way below uses Edge_PreviousVertex.
		/// </summary>
		private void Synthesis____PreviousEdge()
		{
			// CreateWay builds the way vertex under the vertex way, and GetEdge then fetches its
			// link edge. The cast throws InvalidCastException if that edge is not a LinkEdge.
			synthesis_PreviousEdgeVertex = tools.CreateWay(synthesis_VertexVertex, ruleSet.Global.Kind.Edge, 
"Synthesis.Config.Kind.Vertex.PreviousEdge", 
"PreviousEdge");
			((LinkEdge) tools.GetEdge(synthesis_PreviousEdgeVertex)).KeyKind = ruleSet.Global.KeyKind.Edge_NextVertex;
			// Fetches the edge from the vertex way into the new way and sets its grouping label.
			// The label carries its own double quotes, so it is stored as a quoted literal in the
			// same textual form as the filtering conditions below.
			Edge f1 = synthesis_PreviousEdgeVertex.PreviousEdge(synthesis_VertexVertex);
			((ForwardEdge) f1.TypedEdge).AlternativeGroupingNodeLabel = 
"\"Previous Edges\"";
		}
		/// <summary>
		/// Mirror of Synthesis____PreviousEdge with the key kind and the grouping label swapped. It
		/// has the same need for synthesis_VertexVertex to be set.
		/// </summary>
		private void Synthesis____NextEdge()
		{
			synthesis_NextEdgeVertex = tools.CreateWay(synthesis_VertexVertex, ruleSet.Global.Kind.Edge, 
"Synthesis.Config.Kind.Vertex.NextEdge", 
"NextEdge");
			((LinkEdge) tools.GetEdge(synthesis_NextEdgeVertex)).KeyKind = ruleSet.Global.KeyKind.Edge_PreviousVertex;
			Edge f1 = synthesis_NextEdgeVertex.PreviousEdge(synthesis_VertexVertex);
			((ForwardEdge) f1.TypedEdge).AlternativeGroupingNodeLabel = 
"\"Next Edges\"";
		}
		/// <summary>
		/// Uses a fixed path instead of deriving it from a parent path. It takes both the
		/// PreviousEdge and NextEdge ways as sources, so both of those methods must run first, or
		/// these fields are still unassigned when passed in.
		/// </summary>
		private void Synthesis_____TypedEdge()
		{
			synthesis_TypedEdgeVertex = ruleSet.Global.Kind.TypedEdge.InsertWayVertex(
"Synthesis.Config.Kind.Vertex.Edge.TypedEdge");
			Edge f1 = synthesis_TypedEdgeVertex.InsertPreviousEdge(synthesis_PreviousEdgeVertex, 
			"Previous");
			Edge f2 = synthesis_TypedEdgeVertex.InsertPreviousEdge(synthesis_NextEdgeVertex, 
			"Next");
		}
		/// <summary>
		/// Same shape as the TypedEdge method, for the HugeEdge kind, with its own fixed path and
		/// the same two route names.
		/// </summary>
		private void Synthesis_____HugeEdge()
		{
			synthesis_HugeEdgeVertex = ruleSet.Global.Kind.HugeEdge.InsertWayVertex(
"Synthesis.Config.Kind.Vertex.Edge.HugeEdge");
			Edge f1 = synthesis_HugeEdgeVertex.InsertPreviousEdge(synthesis_PreviousEdgeVertex, 
			"Previous");
			Edge f2 = synthesis_HugeEdgeVertex.InsertPreviousEdge(synthesis_NextEdgeVertex, 
			"Next");
		}
		/// <summary>
		/// The column methods below all depend on synthesis_ViewVertex, either directly or through
		/// other column vertices, so this must run before them.
		/// </summary>
		private void Synthesis____View()
		{
			synthesis_ViewVertex = tools.CreateWay(synthesis_VertexVertex, ruleSet.Global.Kind.View, 
"Synthesis.Config.Kind.Vertex.View", 
"");
		}
		private void Synthesis_____View_PropertyColumn()
		{
			synthesis_PropertyColumnVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.PropertyColumn, 
"Synthesis.Config.Kind.Vertex.View.PropertyColumn", 
"");
		}
		private void Synthesis_____ContributorNodeColumn()
		{
			synthesis_ContributorNodeColumnVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.ContributorNodeColumn, 
"Synthesis.Config.Kind.Vertex.View.ContributorColumn", 
"");
		}
		/// <summary>
		/// Nested under the ContributorNodeColumn way rather than under the view, so
		/// Synthesis_____ContributorNodeColumn has to run first.
		/// </summary>
		private void Synthesis______ContributorNodeColumnContributor()
		{
			synthesis_ContributorNodeColumnContributorVertex = tools.CreateWay(synthesis_ContributorNodeColumnVertex, ruleSet.Global.Kind.ContributorNodeColumnContributor, 
"Synthesis.Config.Kind.Vertex.View.ContributorColumn.ContributorNodeColumnContributor", 
"");
		}
		private void Synthesis_____KeyParentNodeColumn()
		{
			synthesis_KeyParentNodeColumnVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.KeyParentNodeColumn, 
"Synthesis.Config.Kind.Vertex.View.KeyKindColumn", 
"");
		}
		private void Synthesis_____OnlyParentColumn()
		{
			synthesis_OnlyParentNodeColumnVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.OnlyParentNodeColumn, 
"Synthesis.Config.Kind.Vertex.View.OnlyParentNodeColumn", 
"");
		}
		private void Synthesis_____TreeParentColumn()
		{
			synthesis_TreeParentNodeColumnVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.TreeParentNodeColumn, 
"Synthesis.Config.Kind.Vertex.View.TreeParentNodeColumn", 
"");
		}
		private void Synthesis_____TreeKeyColumn()
		{
			synthesis_TreeKeyColumnVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.TreeKeyColumn, 
"Synthesis.Config.Kind.Vertex.View.TreeKeyColumn", 
"");
		}
		private void Synthesis_____ChildLinkNodesColumn()
		{
			synthesis_ChildLinkNodesColumnVertex = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.ChildLinkNodesColumn, 
"synthesis.Config.Kind.Vertex.View.ChildLinkNodesColumn", 
"");
		}
		/// <summary>
		/// After creating the way, this fetches the edge from the view into it and keys it with
		/// UniqueChildMergedViewColumn_ParentView. The cast requires that edge's TypedEdge to be a
		/// ForwardLinkEdge.
		/// </summary>
		private void Synthesis______UniqueChildMergedViewColumn()
		{
			synthesis_UniqueChildMergedViewColumn = tools.CreateWay(synthesis_ViewVertex, ruleSet.Global.Kind.UniqueChildMergedViewColumn, 
"Synthesis.Config.Kind.Vertex.View.UniqueChildMergedViewColumn", 
"");
			Edge f1 = synthesis_UniqueChildMergedViewColumn.PreviousEdge(synthesis_ViewVertex);
			((ForwardLinkEdge) f1.TypedEdge).KeyKind = ruleSet.Global.KeyKind.UniqueChildMergedViewColumn_ParentView;
		}
		/// <summary>
		/// Merges six column sources into one Column vertex, with the path derived from the tree
		/// parent column way: a path P becomes P + ".Column". All six source fields must be set
		/// before this runs.
		/// </summary>
		private void Synthesis_______ColumnVertex()
		{
			synthesis_ColumnVertex = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_TreeParentNodeColumnVertex.Path + ".Column");
			// Property columns take this route only when they are not a TriggerColumn and their
			// Property is none of the five listed field types. For example, a column whose
			// Property is an IntField fails the fourth clause and is routed to ColumnVertex4,
			// while a TriggerColumn is routed to ColumnVertex3.
			Edge f1 = synthesis_ColumnVertex.InsertPreviousEdge(synthesis_PropertyColumnVertex, 
			"IconDateTimeImageExpressionColumn");
			((ForwardEdge) f1.TypedEdge).FilteringCondition = 
"!(sourcePropertyColumn is TriggerColumn) && !(sourcePropertyColumn.Property is StringField) && !(sourcePropertyColumn.Property is RankField) && !(sourcePropertyColumn.Property is IntField) && !(sourcePropertyColumn.Property is DoubleField) && !(sourcePropertyColumn.Property is DecimalField)";
			Edge f2 = synthesis_ColumnVertex.InsertPreviousEdge(synthesis_TreeParentNodeColumnVertex, 
			"TreeParentNodeColumn");
			Edge f3 = synthesis_ColumnVertex.InsertPreviousEdge(synthesis_OnlyParentNodeColumnVertex, 
			"OnlyParentNodeColumn");
			Edge f4 = synthesis_ColumnVertex.InsertPreviousEdge(synthesis_KeyParentNodeColumnVertex, 
			"KeyParentNodeColumn");
			Edge f5 = synthesis_ColumnVertex.InsertPreviousEdge(synthesis_ContributorNodeColumnVertex, 
			"ContributorNodeColumn");
			Edge f6 = synthesis_ColumnVertex.InsertPreviousEdge(synthesis_ChildLinkNodesColumnVertex, 
			"ChildLinkNodesColumn");
		}
		/// <summary>
		/// Column vertex fed only by the unique-child merged view way. Its path is that way's path
		/// plus ".Column2".
		/// </summary>
		private void Synthesis_______ColumnVertex2()
		{
			synthesis_ColumnVertex2 = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_UniqueChildMergedViewColumn.Path + ".Column2");
			Edge f1 = synthesis_ColumnVertex2.InsertPreviousEdge(synthesis_UniqueChildMergedViewColumn, 
			"UniqueChildMergeViewColumn");
		}
		private void Synthesis_______ColumnVertex3()
		{
			synthesis_ColumnVertex3 = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_ViewVertex.Path + "TriggerColumn.Column3");
			// Accepts only TriggerColumn instances, which are exactly the columns the first clause
			// of ColumnVertex's filter rejects.
			Edge f1 = synthesis_ColumnVertex3.InsertPreviousEdge(synthesis_PropertyColumnVertex, 
			"TriggerColumn");
			((ForwardEdge) f1.TypedEdge).FilteringCondition = 
"sourcePropertyColumn is TriggerColumn";
		}
		/// <summary>
		/// Combines the tree key way with property columns backed by string, rank, int, double or
		/// decimal fields. These are the same five types that ColumnVertex's filter excludes, so a
		/// field type added to one list but not the other would reach both routes or neither.
		/// </summary>
		private void Synthesis_______ColumnVertex4()
		{
			synthesis_ColumnVertex4 = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_TreeKeyColumnVertex.Path + ".Column4");
			Edge f1 = synthesis_ColumnVertex4.InsertPreviousEdge(synthesis_TreeKeyColumnVertex, 
			"TreeKeyColumn");
			Edge f2 = synthesis_ColumnVertex4.InsertPreviousEdge(synthesis_PropertyColumnVertex, 
			"StringIntDoubleRankColumn");
			((ForwardEdge) f2.TypedEdge).FilteringCondition = 
"sourcePropertyColumn.Property is StringField ||sourcePropertyColumn.Property is RankField || sourcePropertyColumn.Property is IntField || sourcePropertyColumn.Property is DoubleField || sourcePropertyColumn.Property is DecimalField";
		}
		/// <summary>
		/// Starts the second branch, in which columns are reached from the view through a state
		/// edge on the Column_View property instead of through fixed ways. The same TypedEdge is
		/// cast to both StateEdge and ForwardStateEdge, so it must be both types. AllowInsert is
		/// then turned off, and InsertView is called with the Column kind.
		/// </summary>
		private void Synthesis_____ColumnByState()
		{
			synthesis_ColumnVertexByState = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_ViewVertex.Path + ".ColumnsByState");
			Edge f1 = synthesis_ColumnVertexByState.InsertPreviousEdge(synthesis_ViewVertex, "");
			((StateEdge) f1.TypedEdge).State = ruleSet.Global.Property.Column_View;
			((ForwardStateEdge) f1.TypedEdge).AllowInsert = false;
			synthesis_ColumnVertexByState.InsertView(ruleSet.Global.Kind.Column);
		}
		/// <summary>
		/// This method and the four that follow each place one vertex of their kind at
		/// ColumnVertexByState's path plus a suffix and link it back to that state vertex. All of
		/// them need Synthesis_____ColumnByState to have run first.
		/// </summary>
		private void Synthesis______TreeParentNodeColumnVertex2()
		{
			synthesis_TreeParentNodeColumnVertex2 = ruleSet.Global.Kind.TreeParentNodeColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".TreeParentNodeColumn");
			Edge f1 = synthesis_TreeParentNodeColumnVertex2.InsertPreviousEdge(synthesis_ColumnVertexByState, "");
		}
		private void Synthesis______OnlyParentNodeColumnVertex2()
		{
			synthesis_OnlyParentNodeColumnVertex2 = ruleSet.Global.Kind.OnlyParentNodeColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".OnlyParentNodeColumn");
			Edge f1 = synthesis_OnlyParentNodeColumnVertex2.InsertPreviousEdge(synthesis_ColumnVertexByState, "");
		}
		private void Synthesis______ChildLinkNodesColumnVertex2()
		{
			synthesis_ChildLinkNodesColumnVertex2 = ruleSet.Global.Kind.ChildLinkNodesColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".ChildLinkNodesColumn");
			Edge f1 = synthesis_ChildLinkNodesColumnVertex2.InsertPreviousEdge(synthesis_ColumnVertexByState, "");
		}
		private void Synthesis______KeyParentNodeColumnVertex2()
		{
			synthesis_KeyParentNodeColumnVertex2 = ruleSet.Global.Kind.KeyParentNodeColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".KeyParentNodeColumn");
			Edge f1 = synthesis_KeyParentNodeColumnVertex2.InsertPreviousEdge(synthesis_ColumnVertexByState, "");
		}
		private void Synthesis______ContributorNodeColumnVertex2()
		{
			synthesis_ContributorNodeColumnVertex2 = ruleSet.Global.Kind.ContributorNodeColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".ContributorNodeColumn");
			Edge f1 = synthesis_ContributorNodeColumnVertex2.InsertPreviousEdge(synthesis_ColumnVertexByState, "");
		}
		/// <summary>
		/// Unlike its siblings, this uses the PropertyColumn kind and names its edge, matching the
		/// route name ColumnVertex uses in the first branch.
		/// </summary>
		private void Synthesis______IconDateTimeImageExpressionColumnVertex()
		{
			synthesis_IconDateTimeImageExpressionColumnVertex = ruleSet.Global.Kind.PropertyColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".IconDateTimeImageExpressionColumn");
			Edge f1 = synthesis_IconDateTimeImageExpressionColumnVertex.InsertPreviousEdge(synthesis_ColumnVertexByState, "IconDateTimeImageExpressionColumn");
		}
		/// <summary>
		/// State-branch counterpart of ColumnVertex. Its path comes from
		/// TreeParentNodeColumnVertex2 plus ".Column", and it gathers the same five column kinds
		/// plus the property-column route.
		/// </summary>
		private void Synthesis_______ColumnVertexByState2()
		{
			synthesis_ColumnVertexByState2 = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_TreeParentNodeColumnVertex2.Path + ".Column");
			Edge f1 = synthesis_ColumnVertexByState2.InsertPreviousEdge(synthesis_TreeParentNodeColumnVertex2, 
			"TreeParentNodeColumn");
			Edge f2 = synthesis_ColumnVertexByState2.InsertPreviousEdge(synthesis_OnlyParentNodeColumnVertex2, 
			"OnlyParentNodeColumn");
			Edge f3 = synthesis_ColumnVertexByState2.InsertPreviousEdge(synthesis_ChildLinkNodesColumnVertex2, 
			"ChildLinkNodesColumn");
			Edge f4 = synthesis_ColumnVertexByState2.InsertPreviousEdge(synthesis_KeyParentNodeColumnVertex2, 
			"KeyParentNodeColumn");
			Edge f5 = synthesis_ColumnVertexByState2.InsertPreviousEdge(synthesis_ContributorNodeColumnVertex2, 
			"ContributorNodeColumn");
			// The filter text matches ColumnVertex's. A column that is not a TriggerColumn and
			// whose Property is none of the five listed types passes every negated clause and
			// arrives here.
			Edge f6 = synthesis_ColumnVertexByState2.InsertPreviousEdge(synthesis_IconDateTimeImageExpressionColumnVertex, 
			"IconDateTimeImageExpressioColumn");
			((ForwardEdge) f6.TypedEdge).FilteringCondition = 
"!(sourcePropertyColumn is TriggerColumn) && !(sourcePropertyColumn.Property is StringField) && !(sourcePropertyColumn.Property is RankField) && !(sourcePropertyColumn.Property is IntField) && !(sourcePropertyColumn.Property is DoubleField) && !(sourcePropertyColumn.Property is DecimalField)";
		}
		/// <summary>
		/// Unlike Synthesis______UniqueChildMergedViewColumn, no key kind is set on this edge.
		/// </summary>
		private void Synthesis______UniqueChildMergedViewColumnVertex2()
		{
			synthesis_UniqueChildMergedViewColumnVertex2 = ruleSet.Global.Kind.UniqueChildMergedViewColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".UniqueChildMergedViewColumn");
			Edge f1 = synthesis_UniqueChildMergedViewColumnVertex2.InsertPreviousEdge(synthesis_ColumnVertexByState, "");
		}
		/// <summary>
		/// Counterpart of ColumnVertex2 in the state branch, but its path suffix is ".Column"
		/// rather than ".Column2".
		/// </summary>
		private void Synthesis_______ColumnVertexByState3()
		{
			synthesis_ColumnVertexByState3 = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_UniqueChildMergedViewColumnVertex2.Path + ".Column");
			Edge f1 = synthesis_ColumnVertexByState3.InsertPreviousEdge(synthesis_UniqueChildMergedViewColumnVertex2, 
			"UniqueChildMergedViewColumn");
		}
		/// <summary>
		/// The edge from the state vertex is only named here; the trigger filter is applied one
		/// step later, on the edge into ColumnVertexByState4.
		/// </summary>
		private void Synthesis______TriggerColumnVertex()
		{
			synthesis_TriggerColumnVertex = ruleSet.Global.Kind.PropertyColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".TriggerColumn");
			Edge f1 = synthesis_TriggerColumnVertex.InsertPreviousEdge(synthesis_ColumnVertexByState, "TriggerColumn");
		}
		/// <summary>
		/// Counterpart of ColumnVertex3, with its path derived from the trigger vertex's path.
		/// </summary>
		private void Synthesis_______ColumnVertexByState4()
		{
			synthesis_ColumnVertexByState4 = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_TriggerColumnVertex.Path + ".Column");
			Edge f1 = synthesis_ColumnVertexByState4.InsertPreviousEdge(synthesis_TriggerColumnVertex, 
			"TriggerColumn");
			((ForwardEdge) f1.TypedEdge).FilteringCondition = 
"sourcePropertyColumn is TriggerColumn";
		}
		/// <summary>
		/// Like the trigger vertex, this is a PropertyColumn-kind vertex whose route name is
		/// repeated on the filtered edge into ColumnVertexByState5.
		/// </summary>
		private void Synthesis______StringIntDoubleRankColumnVertex()
		{
			synthesis_StringIntDoubleRankColumnVertex = ruleSet.Global.Kind.PropertyColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".StringIntDoubleRankColumn");
			Edge f1 = synthesis_StringIntDoubleRankColumnVertex.InsertPreviousEdge(synthesis_ColumnVertexByState, "StringIntDoubleRankColumn");
		}
		private void Synthesis______TreeKeyColumnVertex2()
		{
			synthesis_TreeKeyColumnVertex2 = ruleSet.Global.Kind.TreeKeyColumn.InsertWayVertex(synthesis_ColumnVertexByState.Path + ".TreeKeyColumn");
			Edge f1 = synthesis_TreeKeyColumnVertex2.InsertPreviousEdge(synthesis_ColumnVertexByState, "");
		}
		/// <summary>
		/// Counterpart of ColumnVertex4, fed by the state-branch tree key vertex and by property
		/// columns whose Property is one of the same five field types.
		/// </summary>
		private void Synthesis_______ColumnVertexByState5()
		{
			synthesis_ColumnVertexByState5 = ruleSet.Global.Kind.Column.InsertWayVertex(synthesis_TreeKeyColumnVertex2.Path + ".Column");
			Edge f1 = synthesis_ColumnVertexByState5.InsertPreviousEdge(synthesis_TreeKeyColumnVertex2, 
			"TreeKeyColumn");
			Edge f2 = synthesis_ColumnVertexByState5.InsertPreviousEdge(synthesis_StringIntDoubleRankColumnVertex, 
			"StringIntDoubleRankColumn");
			((ForwardEdge) f2.TypedEdge).FilteringCondition = 
"sourcePropertyColumn.Property is StringField || sourcePropertyColumn.Property is RankField|| sourcePropertyColumn.Property is IntField || sourcePropertyColumn.Property is DoubleField || sourcePropertyColumn.Property is DecimalField";
		}
	}
}
